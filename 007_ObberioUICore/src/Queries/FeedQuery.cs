/*
 * Pages the activity feed from the API by event time, caching each page under its request URI for
 * five days. GetList starts at the current time going down, GetPage continues from a
 * caller-supplied timestamp in either direction, and both use GetAndFetchLatest so a cached page
 * can arrive before the refreshed one. Each downloaded page goes through MapToExecutionProvider
 * with the market matches query before it is returned.
 */
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain.Queries;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Converters;
using Obberio.UI.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Views;


namespace Obberio.UI.Core.Queries
{
    public class FeedQuery : IFeedQuery
    {
        private const int CacheExpiryDays = 5;
        private readonly IObjectBlobCache cache;
        private readonly IObberioHttpClientFactory httpClientFactory;
        private readonly IMarketMatchesQuery marketMatchesQuery;
        /// <summary>
        /// Shared by all instances; FeedEventConverter reads the feed event JSON and the date
        /// handling follows Serializer.Settings.
        /// </summary>
        private static readonly JsonSerializerSettings serializerSettings = new JsonSerializerSettings()
        {
            DateFormatHandling = Serializer.Settings.DateFormatHandling,
            Converters = new[] { new FeedEventConverter() }
        };

        public FeedQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory, IMarketMatchesQuery marketMatchesQuery)
        {
            this.cache = cache;
            this.httpClientFactory = httpClientFactory;
            this.marketMatchesQuery = marketMatchesQuery;
        }

        public IObservable<List<FeedEventModel>> GetList()
        {
            // The first page is the 20 events just before now; because the timestamp is part of
            // the URI, the key is built afresh on each call.
            var cacheKey = GetUri(Direction.Down, DateTime.UtcNow, 20);

            // The null fetch predicate means the API is always called, and the fetched list is
            // stored with an absolute expiry five days out.
            return cache.GetAndFetchLatest(cacheKey,
                                           async () => await GetRemoteList(cacheKey),
                                           null,
                                           new DateTimeOffset(DateTime.UtcNow.AddDays(CacheExpiryDays)));
        }

        private async Task<List<FeedEventModel>> GetRemoteList(string cacheKey)
        {
            using var response = await this.httpClientFactory.Create().GetAsync(cacheKey).ConfigureAwait(false);

            response.EnsureSuccessStatusCode();

            var fromServer =
                JsonConvert.DeserializeObject<List<FeedEventModel>>(await response.Content.ReadAsStringAsync().ConfigureAwait(false), serializerSettings);

            return fromServer.MapToExecutionProvider(marketMatchesQuery).ToList();
        }

        public IObservable<List<FeedEventModel>> GetRefreshList()
        {
            // LastOrDefaultAsync waits for the sequence to complete and emits only its final
            // value, the fetched list, or null if nothing was emitted.
            return GetList().LastOrDefaultAsync();
        }

        /// <summary>
        /// continuationToken is the EventTimeUtc boundary; lt and gt are strict, so an event
        /// exactly at that time is not returned again.
        /// </summary>
        public IObservable<List<FeedEventModel>> GetPage(DateTime continuationToken, Direction direction, int pageSize)
        {
            var cacheKey = GetUri(direction, continuationToken, pageSize);

            return cache.GetAndFetchLatest(cacheKey,
                                           () => GetRemotePage(cacheKey),
                                           null,
                                           new DateTimeOffset(DateTime.UtcNow.AddDays(CacheExpiryDays)));
        }

        private async Task<List<FeedEventModel>> GetRemotePage(string uri)
        {
            using var response = await this.httpClientFactory.Create().GetAsync(uri).ConfigureAwait(false);

            response.EnsureSuccessStatusCode();

            var fromServer =
                JsonConvert.DeserializeObject<List<FeedEventModel>>(await response.Content.ReadAsStringAsync().ConfigureAwait(false), serializerSettings);

            return fromServer.MapToExecutionProvider(marketMatchesQuery).ToList();
        }

        private string GetUri(Direction direction, DateTime fromTimestamp, int pageSize)
        {
            // Down requests older events (lt, descending), as the user feeds do; Up requests newer
            // ones (gt, ascending). For example Down from 10:00 with size 20 returns the 20 events
            // just before 10:00, newest first; the first page starts at the current time.
            var directionOperator = direction == Direction.Down ? "lt" : "gt";
            var orderby = direction == Direction.Down ? "desc" : "asc";

            // The "o" format writes the timestamp in round-trip ISO 8601 form, ending in Z when
            // the DateTime is UTC, as DateTime.UtcNow is.
            return $"api/feed?$filter=EventTimeUtc {directionOperator} {fromTimestamp:o}&$top={pageSize}&$orderby=EventTimeUtc {orderby}";
        }
    }
}
