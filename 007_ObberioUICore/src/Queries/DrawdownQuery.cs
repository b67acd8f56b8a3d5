/*
 * Retrieves drawdown statistics for a user by id or by user name, with both paths sharing one
 * fetch helper and the Akavache object cache keyed by the request URL. GetAndFetchLatest may emit
 * a cached model and then the fetched one, so subscribers can receive up to two values.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain;
using Obberio.Domain.Rpc;

namespace Obberio.UI.Core.Queries
{
    public class DrawdownQuery : IDrawdownQuery
    {
        private readonly IObjectBlobCache cache;
        private readonly IObberioHttpClientFactory httpClientFactory;

        public DrawdownQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory)
        {
            this.cache = cache;
            this.httpClientFactory = httpClientFactory;
        }

        public System.IObservable<DrawdownModel> GetByUserId(string userId)
        {
            var url = $"api/users/{userId}/profile/stats/drawdown";

            return cache.GetAndFetchLatest(url, async () => await GetRemoteStats(url));
        }

        public System.IObservable<DrawdownModel> GetByUserName(string userName)
        {
            // The name-based and id-based URLs differ, so the same user's stats can be cached
            // twice under separate keys.
            var url = $"api/users/stats/drawdown?&username={userName}";

            return cache.GetAndFetchLatest(url, async () => await GetRemoteStats(url));
        }

        private async Task<DrawdownModel> GetRemoteStats(string url)
        {
            using var response = await this.httpClientFactory.Create().GetAsync(url).ConfigureAwait(false);

            response.EnsureSuccessStatusCode();

            return JsonConvert.DeserializeObject<DrawdownModel>(await response.Content.ReadAsStringAsync().ConfigureAwait(false), Serializer.Settings);
        }
    }
}
