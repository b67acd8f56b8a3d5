/*
 * Provides the event history of an order or a trade through GetAndFetchLatest on the object cache,
 * emitting cached events first and then events fetched from the server. Fetched events are
 * deserialized with the feed event converter into their concrete models and passed through
 * MapToExecutionProvider with the market matches query before being returned.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain.Queries;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Converters;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Queries
{
    public class InstructionHistoryQuery : IInstructionHistoryQuery
    {
        readonly IObjectBlobCache cache;
        readonly IObberioHttpClientFactory httpClientFactory;
        readonly IMarketMatchesQuery marketMatchesQuery;

        public InstructionHistoryQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory, IMarketMatchesQuery marketMatchesQuery)
        {
            this.cache = cache;
            this.httpClientFactory = httpClientFactory;
            this.marketMatchesQuery = marketMatchesQuery;
        }

        public IObservable<IEnumerable<FeedEventModel>> Get(string id, bool isOrder, string executionProvider)
        {
            // The id, the kind and the execution provider all go into the URL, which is also the
            // cache key, so each combination is cached apart; isOrder false selects the trades
            // endpoint.
            var url = isOrder ? $"api/orders/{id}/history?executionProvider={executionProvider}" : $"api/trades/{id}/history?executionProvider={executionProvider}";
            return cache.GetAndFetchLatest(url, () => GetRemoteEvents(url));
        }

        private async Task<IEnumerable<FeedEventModel>> GetRemoteEvents(string url)
        {
            using (var response = await httpClientFactory
                .Create()
                .GetAsync(url)
                .ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();

                var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                var events = JsonConvert.DeserializeObject<List<FeedEventModel>>(content, serializerSettings);
                return events.MapToExecutionProvider(marketMatchesQuery);
            }
        }

        /// <summary>
        /// Static, so it is set before any instance uses it despite being declared last; it matches
        /// the parser's settings so events deserialize the same way.
        /// </summary>
        private static readonly JsonSerializerSettings serializerSettings = new JsonSerializerSettings
		{
			DateFormatHandling = Serializer.Settings.DateFormatHandling,
			Converters = new[] { new FeedEventConverter() }
		};
	}
}
