/*
 * Serves a user's badge list through Akavache's GetAndFetchLatest. Get turns the user id into the
 * relative badges URL, which is both the request path and the cache key. Subscribers get any
 * cached list first, then the list GetRemote fetches, which is stored back under that key.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Queries
{
    /// <summary>
    /// The trade achievements awarded to a user, the cached list first and then the server's.
    /// </summary>
    public class ProfileBadgeQuery : IProfileBadgeQuery
    {
        private readonly IObjectBlobCache cache;
        private readonly IObberioHttpClientFactory httpClientFactory;

        public ProfileBadgeQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory)
        {
            this.cache = cache;
            this.httpClientFactory = httpClientFactory;
        }

        public IObservable<IEnumerable<BadgeModel>> Get(string userId)
        {
            var url = $"api/users/{userId}/profile/badges";
            return cache.GetAndFetchLatest(url, () => GetRemote(url));
        }

        private async Task<IEnumerable<BadgeModel>> GetRemote(string url)
        {
            using var response = await httpClientFactory.Create().GetAsync(url).ConfigureAwait(false);
            // Throws on a non-success status before any body is read, so an error response never
            // becomes a cached list.
            response.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<List<BadgeModel>>(await response.Content.ReadAsStringAsync().ConfigureAwait(false), Serializer.Settings);
        }
    }
}
