/*
 * Fetches the profitability figures under a user's profile stats, by id or by user name. Each call
 * hands Akavache's GetAndFetchLatest its URL as cache key and GetRemoteStats as the fetch, so
 * subscribers may see cached figures before the server's. A non-success status throws before any
 * body is deserialized.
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
    /// Profile stats: the unrealised profit or loss of a user's open trades; the cached figures first and then the server's.
    /// </summary>
    public class ProfitabilityQuery : IProfitabilityQuery
    {
        private readonly IObjectBlobCache cache;
        private readonly IObberioHttpClientFactory httpClientFactory;

        public ProfitabilityQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory)
        {
            this.cache = cache;
            this.httpClientFactory = httpClientFactory;
        }

        public System.IObservable<ProfileProfitabilityModel> GetByUserId(string userId)
        {
            var url = $"api/users/{userId}/profile/stats/profitability";
            return cache.GetAndFetchLatest(url, () => GetRemoteStats(url));
        }

        public System.IObservable<ProfileProfitabilityModel> GetByUserName(string userName)
        {
            // A different key from the by-id URL, so the same user's figures can sit in the cache
            // twice, each updated only by its own path.
            var url = $"api/users/stats/profitability?&username={userName}";
            return cache.GetAndFetchLatest(url, () => GetRemoteStats(url));
        }

        private async Task<ProfileProfitabilityModel> GetRemoteStats(string url)
        {
            using var response = await httpClientFactory.Create().GetAsync(url).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<ProfileProfitabilityModel>(await response.Content.ReadAsStringAsync().ConfigureAwait(false), Serializer.Settings);
        }
    }
}
