/*
 * Reads user profiles from the API in two ways that share GetRemoteProfile, which fetches a
 * profile URL, throws on a non-success status and deserializes the body into UserProfile with
 * Serializer.Settings. Get goes through Akavache's GetAndFetchLatest with the profile URL as cache
 * key, so it can emit a cached profile and then the fresh one. GetByUserName skips the cache. On
 * each subscription it first asks the account endpoint for the id behind the user name, then
 * fetches that profile and emits it once.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain.Enums;
using Obberio.Domain.Rpc;

namespace Obberio.UI.Core.Queries.ProfileQuery
{
    /// <summary>
    /// A user's public profile as api/users/{id}/profile returns it; the follow flag and counts are
    /// as the signed-in viewer sees them.
    /// </summary>
    public class UserProfile
    {
        public string UserId { get; set; }
        public string Username { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Biography { get; set; }
        public string Website { get; set; }
        public string Location { get; set; }
        public string LinkedInUsername { get; set; }
        public DateTime? LastPictureUploaded { get; set; }
        public DateTime? JoinedDate { get; set; }
        public bool IsDemo { get; set; }
        public bool IsMentor { get; set; }
        public bool IsCurrentUserFollowing { get; set; }
        public int FollowerCount { get; set; }
        public int FollowingCount { get; set; }
        public int SignalsCount { get; set; }
        public int CopiersCount { get; set; }
        public bool HasExecutionAccount { get; set; }
        public string FactsheetUrl { get; set; }
        public string SuitabilityUrl { get; set; }
        public string DisplayName { get; set; }
        public bool IsFeeEnabled { get; set; }
        public bool IsCopyEnabled { get; set; }
        public bool IsSuitable { get; set; }
        public FeeType? FeeType { get; set; }
        public decimal? Fee { get; set; }
    }

    /// <summary>
    /// Profiles, the cached copy first and then the server's.
    /// </summary>
    public class ProfileQuery : IProfileQuery
    {
        private readonly IObjectBlobCache cache;
        private readonly IObberioHttpClientFactory httpClientFactory;

        public ProfileQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory)
        {
            this.cache = cache;
            this.httpClientFactory = httpClientFactory;
        }

        public IObservable<UserProfile> Get(string userId)
        {
            var url = $"api/users/{userId}/profile";
            // Keyed by user id, so profiles fetched through GetByUserName never fill or read this
            // entry.
            return cache.GetAndFetchLatest(url, () => GetRemoteProfile(url));
        }

        /// <summary>
        /// Looks the user's id up by user name (phone number or e-mail), then reads the profile.
        /// </summary>
        public IObservable<UserProfile> GetByUserName(string userName)
        {
            return System.Reactive.Linq.Observable.FromAsync(async () =>
            {
                // Escaping keeps characters that are special in a query string intact; for example
                // a+b@x is sent as a%2Bb%40x.
                using var response = await httpClientFactory.Create().GetAsync($"api/account/id?username={Uri.EscapeDataString(userName)}").ConfigureAwait(false);
                response.EnsureSuccessStatusCode();
                // The body is a JSON string, so deserializing it as string strips the quotes: a
                // body of "abc" yields abc.
                var userId = JsonConvert.DeserializeObject<string>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                // A failure at either request throws out of the lambda and reaches subscribers as
                // an error.
                return await GetRemoteProfile($"api/users/{userId}/profile").ConfigureAwait(false);
            });
        }

        private async Task<UserProfile> GetRemoteProfile(string url)
        {
            using var response = await httpClientFactory.Create().GetAsync(url).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<UserProfile>(await response.Content.ReadAsStringAsync().ConfigureAwait(false), Serializer.Settings);
        }
    }
}
