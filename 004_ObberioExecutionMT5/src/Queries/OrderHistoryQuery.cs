using mtapi.mt5;
using Obberio.Domain;
using Obberio.Execution.MT5.Extensions;
using Obberio.Execution.MT5.Services;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Obberio.Execution.MT5.Queries
{
    /// <summary>
    /// This provider refreshes every time it is accessed. 
    /// It may be better to store some trade history in the application 
    /// and have this provider call out to the broker API every once in a while
    /// to refresh.
    /// </summary>
    class OrderHistoryQuery : IOrderHistoryQuery
    {
        /// <summary>
        /// Static, so one lock is shared by every instance and serialises history downloads across
        /// them.
        /// </summary>
        private static readonly SemaphoreSlim subscriptionLock = new SemaphoreSlim(1, 1);

        private readonly ISettingsService settingsService;
        private readonly ApiConnectionManager apiConnectionManager;
        
        /// <summary>
        /// This cache also improves performance
        /// Note that there can be multiple requests from the UI side for the same data. Especially for the trading journal.
        /// </summary>
        private readonly ConcurrentDictionary<long, Order> cache = new ConcurrentDictionary<long, Order>();

        /// <summary>
        /// Nullable in order to avoid minValue date time
        /// </summary>
        private DateTime? lastRefresh = null;

        public OrderHistoryQuery(ApiConnectionManager apiConnectionManager, ISettingsService settingsService)
        {
            this.apiConnectionManager = apiConnectionManager;
            this.settingsService = settingsService;
        }

        /// <summary>
        /// Returns the order history, needed to know the status of an order for trade execution.
        /// </summary>
        /// <param name="orderId">Order ID looked up in the order comments</param>
        /// <param name="timestamp">Server time from which to fetch the history</param>
        /// <returns></returns>
        public async Task<IEnumerable<Order>> Get(long orderId, DateTime timestamp)
        {
            // Edge case to handle when webapp restarts while other clients are using the application
            // Fetch a month at once
            if (lastRefresh == null)
            {
                // Until a download has succeeded, a fixed one-month window is fetched without
                // taking the lock.
                return await Task.Run(() =>
                {
                    return GetData(DateTime.UtcNow.AddMonths(-1), DateTime.UtcNow);
                });
            }

            // If the order ID exists in the list of cached trades, return from cache
            if (cache.Values.Any(x => CommentHasOrderId(x.Comment, orderId)))
            {
                // A cache hit skips both the lock and the network, returning everything cached,
                // newest close first.
                return cache.Values.AsEnumerable().OrderByDescending(x => x.CloseTime);
            }

            await subscriptionLock.WaitAsync().ConfigureAwait(false);

            try
            {
                // If the order exists in the cached trades, return from cache
                if (cache.Values.Any(x => CommentHasOrderId(x.Comment, orderId)))
                {
                    return cache.Values.AsEnumerable().OrderByDescending(x => x.CloseTime);
                }

                var offset = settingsService.GetExecutionOffset();
                return await Task.Run(() =>
                {
                    // The timestamp is shifted from server time by the configured execution offset
                    // before it is used as the start of the window.
                    return GetData(timestamp.FromServerTime(offset), DateTime.UtcNow);
                })
                .ConfigureAwait(false);
            }
            finally
            {
                // Released in finally, so a failed download cannot leave the lock held forever.
                subscriptionLock.Release();
            }
        }

        private static bool CommentHasOrderId(string comment, long orderId)
        {
            var id = orderId.ToString();
            var index = comment.IndexOf(id, StringComparison.Ordinal);
            while (index >= 0)
            {
                var end = index + id.Length;
                var digitBefore = index > 0 && char.IsDigit(comment[index - 1]);
                var digitAfter = end < comment.Length && char.IsDigit(comment[end]);
                if (!digitBefore && !digitAfter)
                    return true;
                index = comment.IndexOf(id, index + 1, StringComparison.Ordinal);
            }
            return false;
        }

        public Task<IEnumerable<Order>> Get()
        {
            // After any download, the window starts at the open time of the last order seen;
            // otherwise it spans one year.
            var lastMonth = lastRefresh ?? DateTime.UtcNow.AddYears(-1);
            // Capped at 500 orders from the newest close time down.
            return Task.FromResult(GetData(lastMonth, DateTime.UtcNow).Take(500).ToList().AsEnumerable());
        }

        /// <summary>
        /// This method is blocking until the API responds
        /// </summary>
        /// <param name="from">Start date</param>
        /// <param name="to">End date</param>
        /// <returns>List of orders ordered by descending close time</returns>
        private IEnumerable<Order> GetData(DateTime from, DateTime to)
        {
            // Sorted ascending by close time, so Last() below is the most recently closed order.
            var result = apiConnectionManager.GetClient()
                .DownloadOrderHistory(from, to).Orders.OrderBy(o => o.CloseTime);


            // An empty download leaves lastRefresh unchanged.
            if (result.Any())
                lastRefresh = result.Last().OpenTime;


            foreach (var item in result)
            {
                // Keyed by ticket, so a re-downloaded order replaces its earlier copy rather than
                // duplicating it.
                cache.AddOrUpdate(item.Ticket, item, (key, value) => item);
            }

            // Returns the whole cache, not just this window, materialised so callers do not
            // re-enumerate the dictionary.
            return cache.Values.AsEnumerable().OrderByDescending(x => x.CloseTime).ToList();
        }
    }
}
