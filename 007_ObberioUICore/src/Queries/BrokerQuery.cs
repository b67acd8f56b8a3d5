/*
 * Loads broker records from the HTTP API through an Akavache blob cache keyed by the request path.
 * Both public methods use GetAndFetchLatest, which can emit a cached value first and then the
 * freshly fetched one. The private helpers create a client, throw on a non-success status and
 * deserialize the JSON body.
 */
using System;
using System.Net.Http;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Models;
using System.Collections.Generic;
using JsonSerializer = Newtonsoft.Json.JsonSerializer;
using System.Reactive.Threading.Tasks;

namespace Obberio.UI.Core.Queries
{
    public class BrokerQuery : IBrokerQuery
    {
        private readonly IObberioHttpClientFactory apiClientFactory;
        private readonly IBlobCache cache;

        public BrokerQuery(IObberioHttpClientFactory apiClientFactory, IBlobCache cache)
        {
            this.apiClientFactory = apiClientFactory;
            this.cache = cache;
        }

        public Task<BrokerModel> Get(string broker)
        {
            var url = $"api/brokers/{broker}";

            // ToTask completes with the last value the observable emits, so the task resolves with
            // the fetched broker rather than an earlier cached one.
            return cache.GetAndFetchLatest(url, async () => { return await this.GetRemoteBroker(url); }).ToTask();
        }

        public IObservable<IEnumerable<BrokerModel>> GetAll()
        {
            var url = $"api/brokers";

            // Returned as an observable, so callers may receive two lists: the cached one, then
            // the refreshed one.
            return cache.GetAndFetchLatest(url, async () => { return await this.GetRemoteBrokers(url); });
        }

        private async Task<BrokerModel> GetRemoteBroker(string url)
        {
            using var response = await this.apiClientFactory.Create().GetAsync(url);

            response.EnsureSuccessStatusCode();

            // Deserialized with Newtonsoft defaults, while GetRemoteBrokers passes
            // Serializer.Settings.
            return JsonConvert.DeserializeObject<BrokerModel>(await response.Content.ReadAsStringAsync());
        }

        private async Task<IEnumerable<BrokerModel>> GetRemoteBrokers(string url)
        {
            using var response = await this.apiClientFactory.Create().GetAsync(url);

            response.EnsureSuccessStatusCode();

            return JsonConvert.DeserializeObject<BrokerModel[]>(await response.Content.ReadAsStringAsync(), Serializer.Settings);
        }
    }
}
