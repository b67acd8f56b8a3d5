/*
 * Fetches a user's profile stats by id or by user name. Both paths run through Akavache's
 * GetAndFetchLatest, which can emit cached stats and then the fresh ones GetRemoteStats returns.
 * GetRemoteStats throws on a non-success status before deserializing with Serializer.Settings.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain;
using Obberio.Domain.Rpc;

namespace Obberio.UI.Core.Queries
{
    /// <summary>
    /// Profile stats: a user's trading summary: trades over the last year and per month, profit and return; the cached figures first and then the server's.
    /// </summary>
    public class ProfileStatsQuery : IProfileStatsQuery
    {
        private readonly IObjectBlobCache cache;
        private readonly IObberioHttpClientFactory httpClientFactory;

        public ProfileStatsQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory)
        {
            this.cache = cache;
            this.httpClientFactory = httpClientFactory;
        }

        public System.IObservable<ProfileStatsModel> GetByUserId(string userId)
        {
            var url = $"api/users/{userId}/profile/stats";
            return cache.GetAndFetchLatest(url, () => GetRemoteStats(url));
        }

        public System.IObservable<ProfileStatsModel> GetByUserName(string userName)
        {
            // The by-name URL is its own cache key, so stats for one user read by id and by name
            // are cached as two separate entries that refresh independently.
            var url = $"api/users/stats?&username={userName}";
            return cache.GetAndFetchLatest(url, () => GetRemoteStats(url));
        }

        private async Task<ProfileStatsModel> GetRemoteStats(string url)
        {
            using var response = await httpClientFactory.Create().GetAsync(url).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<ProfileStatsModel>(await response.Content.ReadAsStringAsync().ConfigureAwait(false), Serializer.Settings);
        }
    }
}
