/*
 * Lists the users who follow a given user and the users that user follows, through the Akavache
 * object cache keyed by URL. Both lists come from one helper that throws on a non-success status
 * and deserializes into the nested User shape, and GetAndFetchLatest may emit a cached list before
 * the refreshed one.
 */
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Obberio.UI.Core.Queries
{
    public class FollowsQuery : IFollowsQuery
    {
        private readonly IObjectBlobCache _cache;
        private readonly IObberioHttpClientFactory _httpClientFactory;


        /// <summary>
        /// Shape of each entry in a followers or follows response; FullName is computed on read and
        /// is not set from JSON.
        /// </summary>
        public class User
        {
            public string UserId { get; set; }

            public string FirstName { get; set; }

            public string LastName { get; set; }

            /// <summary>
            /// FirstName is the receiver of the extension call, so the call is made even when
            /// FirstName is null.
            /// </summary>
            public string FullName => FirstName.ConcatFirstNameLastName(LastName);

            public bool IsCurrentUserFollowing { get; set; }

            public bool IsDemo { get; set; }

            public bool IsMentor { get; set; }

            public bool IsFollowing { get; set; }

            public DateTime? LastPictureUploaded { get; set; }
        }


        public FollowsQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory)
        {
            _cache = cache;
            _httpClientFactory = httpClientFactory;
        }

        public IObservable<List<User>> GetFollowers(string userId)
        {
            var url = $"api/users/{userId}/profile/followers";

            return _cache.GetAndFetchLatest(url, async () => await GetRemoteUsers(url));
        }

        public IObservable<List<User>> GetFollowing(string userId)
        {
            var url = $"api/users/{userId}/profile/follows";

            return _cache.GetAndFetchLatest(url, async () => await GetRemoteUsers(url));
        }

        private async Task<List<User>> GetRemoteUsers(string url)
        {
            using var response = await this._httpClientFactory.Create().GetAsync(url).ConfigureAwait(false);

            response.EnsureSuccessStatusCode();

            return JsonConvert.DeserializeObject<List<User>>(await response.Content.ReadAsStringAsync().ConfigureAwait(false), Serializer.Settings);
        }
    }
}
