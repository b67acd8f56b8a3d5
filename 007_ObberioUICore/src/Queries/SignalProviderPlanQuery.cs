/*
 * Reads a signal provider's plan through Akavache's GetAndFetchLatest, keyed by the relative plan
 * URL for the given user id. A cached plan can be emitted before the one GetRemote fetches,
 * deserializes with Serializer.Settings and stores under the same key.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Queries
{
    /// <summary>
    /// A signal provider's subscription plan, the cached copy first and then the server's.
    /// </summary>
    public class SignalProviderPlanQuery : ISignalProviderPlanQuery
    {
        private readonly IObjectBlobCache cache;
        private readonly IObberioHttpClientFactory httpClientFactory;

        public SignalProviderPlanQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory)
        {
            this.cache = cache;
            this.httpClientFactory = httpClientFactory;
        }

        public IObservable<SignalProviderPlanModel> Get(string userId)
        {
            var url = $"api/users/{userId}/plan";
            return cache.GetAndFetchLatest(url, () => GetRemote(url));
        }

        private async Task<SignalProviderPlanModel> GetRemote(string url)
        {
            using var response = await httpClientFactory.Create().GetAsync(url).ConfigureAwait(false);
            // A non-success status throws here, so nothing from an error response is deserialized
            // or written to the cache.
            response.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<SignalProviderPlanModel>(await response.Content.ReadAsStringAsync().ConfigureAwait(false), Serializer.Settings);
        }
    }
}
