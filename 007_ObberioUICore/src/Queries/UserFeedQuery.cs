/*
 * Base class for paged, cached reads of a user's feed. A subclass chooses which events to request
 * by building the URI in GetUri. This class fetches that URI, parses the JSON list with
 * FeedEventConverter, passes it through MapToExecutionProvider, and caches it in Akavache under
 * the URI for five days. GetList starts at the current time and walks backwards, while GetPage
 * continues from a given timestamp in either direction.
 */
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain.Queries;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Converters;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Direction = Obberio.UI.Core.Views.Direction;


namespace Obberio.UI.Core.Queries
{
    public abstract class UserFeedQuery
    {
        private const int CacheExpiryDays = 5;
        private readonly IObjectBlobCache cache;
        private readonly IObberioHttpClientFactory httpClientFactory;
        private readonly IMarketMatchesQuery marketMatchesQuery;
        public static readonly JsonSerializerSettings serializerSettings = new JsonSerializerSettings
        {
            DateFormatHandling = Serializer.Settings.DateFormatHandling,
            Converters = new JsonConverter[] { new FeedEventConverter() }
        };

        protected abstract string GetUri(string userId, Direction direction, DateTime fromTimestamp);

        /// <summary>
        /// Page size that each subclass puts into $top. It is a mutable field, so changing it
        /// alters later URIs and cache keys.
        /// </summary>
        protected int pageSize = 20;

        protected UserFeedQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory, IMarketMatchesQuery marketMatchesQuery)
        {
            this.cache = cache;
            this.httpClientFactory = httpClientFactory;
            this.marketMatchesQuery = marketMatchesQuery;
        }

        public IObservable<List<FeedEventModel>> GetList(string userId)
        {
            // The URI embeds DateTime.UtcNow in round-trip format, so each call forms its own
            // cache key.
            var uri = GetUri(userId, Direction.Down, DateTime.UtcNow);
            return cache.GetAndFetchLatest(uri, async () => await GetRemoteItems(uri), null, DateTime.UtcNow.AddDays(CacheExpiryDays));
        }

        public IObservable<List<FeedEventModel>> GetRefreshList(string userId)
        {
            // GetAndFetchLatest can emit a cached list and then a fetched one. LastOrDefaultAsync
            // keeps only the final value, or null if nothing was emitted.
            return GetList(userId).LastOrDefaultAsync();
        }

        public IObservable<List<FeedEventModel>> GetPage(string userId, DateTime continuationToken, Direction direction)
        {
            // The continuation token is the boundary time: in every subclass, Up asks for events
            // after it and Down for events before it.
            var uri = GetUri(userId, direction, continuationToken);
            return cache.GetAndFetchLatest(uri, () => GetRemoteItems(uri), null, DateTime.UtcNow.AddDays(CacheExpiryDays));
        }        

        private async Task<List<FeedEventModel>> GetRemoteItems(string url)
        {
                using (var response = await httpClientFactory.Create().GetAsync(url).ConfigureAwait(false))
                {
                    response.EnsureSuccessStatusCode();
                    var offerContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    var list = JsonConvert.DeserializeObject<List<FeedEventModel>>(offerContent, serializerSettings);
                    return list.MapToExecutionProvider(marketMatchesQuery);
                }
        }
    }
}
