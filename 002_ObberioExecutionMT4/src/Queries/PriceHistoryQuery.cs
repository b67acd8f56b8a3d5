/*
 * Loads the latest 100 price bars for a market from the MT4 quote client and appends a live bar
 * built from the current bid. Get defers the work, so each subscription downloads again.
 * InternalGet runs when the Defer factory runs, which blocks the subscribing thread, and the
 * single result is then emitted on Scheduler.Default. A quote is fetched first because its time
 * anchors the history download and its bid closes the appended bar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.Queries;
using Obberio.Execution.MT4.Services;
using TradingAPI.MT4Server;

namespace Obberio.Execution.MT4.Queries
{
    internal class PriceHistoryQuery : IPriceHistoryQuery
    {
        private readonly QuoteConnectionManager quoteConnectionManager;

        public PriceHistoryQuery(QuoteConnectionManager quoteConnectionManager)
        {
            this.quoteConnectionManager = quoteConnectionManager;
        }

        public IObservable<IEnumerable<PriceBar>> Get(string marketId, Interval interval)
        {
            return Observable.Defer(() => Observable.Return(this.InternalGet(marketId, interval), Scheduler.Default));
        }

        private IEnumerable<PriceBar> InternalGet(string marketId, Interval interval)
        {
            return Task.Run<IEnumerable<PriceBar>>(() =>
            {
                try
                {
                    var quoteClient = this.quoteConnectionManager.GetClient();

                    // The server time zone is negated and later applied with AddMinutes; e.g.
                    // ServerTimeZone 120 gives −120, moving a 14:00 bar to 12:00 UTC.
                    var midOffset = -1 * quoteClient.ServerTimeZone;
                    // The quote request waits up to 30000 ms.
                    var midQuote = quoteClient.GetQuote(marketId,
                        Convert.ToInt32(TimeSpan.FromSeconds(30).TotalMilliseconds), 0);
                    // A quote time of MinValue means no price has arrived for the symbol, so
                    // history cannot be anchored.
                    if (midQuote?.Time == DateTime.MinValue)
                    {
                        throw new Exception("Unable to load price history - symbol prices are not available");
                    }

                    // The history request asks for 100 bars at the mapped timeframe, anchored at
                    // the quote's time.
                    var bars = quoteClient.DownloadQuoteHistory(marketId, GetTimeframe(interval),
                                                    midQuote.Time, 100);

                    return ToPriceBarModel(midOffset, bars, midQuote);
                }
                catch (Exception ex)
                {
                    // Errors whose message contains "still running", in any case, yield an empty
                    // history instead of failing.
                    if (ex.Message.ToLowerInvariant().Contains("still running"))
                    {
                        return Array.Empty<PriceBar>();
                    }

                    throw;
                }
            }).Result.ToArray();
        }

        private static IEnumerable<PriceBar> ToPriceBarModel(int offset, Bar[] bars, QuoteEventArgs quote)
        {
            // An empty array, or a first bar whose Open is not above zero, is treated as no data.
            if (!ContainsValidBars(bars))
            {
                return new List<PriceBar>();
            }

            var models = bars?.Select(x => new PriceBar
            {
                BarDate = DateTime.SpecifyKind(x.Time.AddMinutes(offset), DateTimeKind.Utc),
                High = Convert.ToDecimal(x.High),
                Open = Convert.ToDecimal(x.Open),
                Close = Convert.ToDecimal(x.Close),
                Low = Convert.ToDecimal(x.Low),
            })
                .OrderBy(x => x.BarDate)
                .ToList();

            models = models ?? new List<PriceBar>();
            // The live bar opens at the last close and closes at the bid; e.g. last close 1.1000
            // and bid 1.1020 give High 1.1020 and Low 1.1000. Its date is the quote time with the
            // same offset, not rounded to the interval.
            if (models.Any() && quote != null)
            {
                models.Add(new PriceBar
                {
                    BarDate = DateTime.SpecifyKind(quote.Time.AddMinutes(offset), DateTimeKind.Utc),
                    Open = models[models.Count - 1].Close,
                    Close = Convert.ToDecimal(quote.Bid),
                    High = Math.Max(models[models.Count - 1].Close, Convert.ToDecimal(quote.Bid)),
                    Low = Math.Min(models[models.Count - 1].Close, Convert.ToDecimal(quote.Bid))
                });
            }

            return models;
        }

        private static bool ContainsValidBars(Bar[] bars)
        {
            return bars.Any() && bars[0].Open > 0;
        }

        /// <summary>
        /// Intervals not listed fall back to one-minute bars.
        /// </summary>
        private static Timeframe GetTimeframe(Interval interval)
        {
            switch (interval)
            {
                case Interval.OneMinute:
                    return Timeframe.M1;
                case Interval.FiveMinute:
                    return Timeframe.M5;
                case Interval.OneHour:
                    return Timeframe.H1;
                case Interval.OneDay:
                    return Timeframe.D1;
                default:
                    return Timeframe.M1;
            }
        }
    }
}
