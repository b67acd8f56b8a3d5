/*
 * Looks up an execution provider by name through the API, storing the result in the blob cache
 * under the request path so later lookups can be served without a request.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Models;
using Obberio.UI.Models;
using System.Reactive.Threading.Tasks;

namespace Obberio.UI.Core.Queries
{
    public class ExecutionProviderQuery : IExecutionProviderQuery
    {
        private readonly IObberioHttpClientFactory apiClientFactory;
        private readonly IBlobCache cache;

        public ExecutionProviderQuery(IObberioHttpClientFactory apiClientFactory, IBlobCache cache)
        {
            this.apiClientFactory = apiClientFactory;
            this.cache = cache;
        }

        public Task<ExecutionProviderModel> Get(string executionProvider)
        {
            var url = $"api/executionproviders/{executionProvider}";

            // GetOrFetchObject without an expiration calls the API only when nothing is stored
            // under the URL and then keeps returning the stored model; ToTask yields that single
            // value.
            return cache.GetOrFetchObject(url, async () => { return await this.GetRemoteExecutionProvider(url); }).ToTask();
        }

        private async Task<ExecutionProviderModel> GetRemoteExecutionProvider(string url)
        {
            using var response = await this.apiClientFactory.Create().GetAsync(url);

            response.EnsureSuccessStatusCode();

            // Uses Newtonsoft default settings rather than Serializer.Settings.
            return JsonConvert.DeserializeObject<ExecutionProviderModel>(await response.Content.ReadAsStringAsync());
        }
    }
}
