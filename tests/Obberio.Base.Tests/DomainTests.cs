/*
 * Unit tests of domain extension methods. They cover unrealised profit for buys and sells across
 * CFD, forex and sport-bet trades, whether a market is open from its hours and the current UTC
 * time, and SubscribeAsync's one-at-a-time handling and its stop at the first failure.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.Extensions;
using Xunit;

namespace Obberio.Base.Tests
{
    public class DomainTests
    {
        /// <summary>
        /// Every trade built here is on USDJPY with a GBP currency code, quantity 10, BetPer 0.1
        /// and conversion factor 10, so only the direction and product type vary.
        /// </summary>
        private static TradeItemModel Trade(EnuTradeDirection direction, ProductType productType = ProductType.CFD) => new TradeItemModel
        {
            ProductType = productType,
            MarketId = "USDJPY",
            CurrencyCode = "GBP",
            TradeDirection = direction,
            Quantity = 10,
            BetPer = 0.1m,
            QuantityConversionFactor = 10
        };

        [Fact]
        public void UnrealisedPnlGainsWithThePriceForALongAndAgainstItForAShort()
        {
            // The price moves 150, from 100 to 250. The test expects 1500 for the buy and its
            // negative for the sell.
            Assert.Equal(1500m, Trade(EnuTradeDirection.Buy).ToUnrealisedPnl(100m, 250m));
            Assert.Equal(-1500m, Trade(EnuTradeDirection.Sell).ToUnrealisedPnl(100m, 250m));
        }

        [Fact]
        public void UnrealisedPnlIsUnknownForAZeroExitPriceOrMissingInputs()
        {
            // A zero exit price or a null entry price gives null rather than a number.
            Assert.Null(Trade(EnuTradeDirection.Buy).ToUnrealisedPnl(100m, 0m));
            Assert.Null(Trade(EnuTradeDirection.Buy).ToUnrealisedPnl(null, 250m));
        }

        [Fact]
        public void UnrealisedPnlOfAForexTradeQuotedInTheAccountCurrencyIsConverted()
        {
            var trade = Trade(EnuTradeDirection.Buy, ProductType.Forex);
            trade.MarketId = "GBPUSD";
            // A move of 0.05 from 1.25 to 1.3, divided by 0.1 and then by the exit price 1.3, is
            // about 0.3846, which rounds to 0.38.
            Assert.Equal(Math.Round(0.05m / 0.1m / 1.3m, 2), trade.ToUnrealisedPnl(1.25m, 1.3m));
        }

        [Fact]
        public void UnrealisedPnlOfASportBetPaysEntryOverExitTimesStake()
        {
            // Entry 2.0 over exit 1.6 is 1.25, and the test expects 2.50 for the helper's stake
            // fields.
            Assert.Equal(2.50m, Trade(EnuTradeDirection.Buy, ProductType.SportBet).ToUnrealisedPnl(2.0m, 1.6m));
        }

        [Fact]
        public void MarketIsOpenOnWeekdaysWithinItsHoursAndAlwaysWhenRoundTheClock()
        {
            // Weekday is judged on UTC; the window assertions below expect closed on Saturday and
            // Sunday.
            var weekday = DateTime.UtcNow.DayOfWeek != DayOfWeek.Saturday && DateTime.UtcNow.DayOfWeek != DayOfWeek.Sunday;
            Assert.True(new MarketDetailModel { IsMarket24H = true }.IsOpen());
            // A window from 0 to 24 hours is open exactly when it is a weekday.
            Assert.Equal(weekday, new MarketDetailModel { StartTrading = TimeSpan.Zero, EndTrading = TimeSpan.FromDays(1) }.IsOpen());
            var now = DateTime.UtcNow.TimeOfDay;
            // The end is one hour ahead and the start two hours ahead, so the session crosses
            // midnight, and now falls before its end, which is inside it.
            var closedNow = new MarketDetailModel { StartTrading = now.Add(TimeSpan.FromHours(2)), EndTrading = now.Add(TimeSpan.FromHours(1)) };
            // Skipped from 21:00 on, where adding two hours would pass 24 hours.
            if (now < TimeSpan.FromHours(21))
            {
                // The session crosses midnight when its end is before its start.
                Assert.Equal(weekday, closedNow.IsOpen());
            }
        }

        [Fact]
        public async Task SubscribeAsyncHandlesItemsOneAtATimeInOrder()
        {
            var handled = new List<int>();
            var running = 0;
            var overlapped = false;
            // Completed by the completion callback, or faulted by the error callback, so the await
            // below ends either way.
            var done = new TaskCompletionSource<bool>();
            var source = new Subject<int>();
            using (source.SubscribeAsync(async i =>
            {
                // Set if a handler starts while another is still running.
                overlapped |= ++running > 1;
                // Items 0, 1 and 2 wait 30, 20 and 10 ms. If handlers overlapped, later items
                // would finish first and the recorded order would change.
                await Task.Delay(10 * (3 - i));
                handled.Add(i);
                running--;
            }, e => done.SetException(e), () => done.SetResult(true)))
            {
                source.OnNext(0);
                source.OnNext(1);
                source.OnNext(2);
                source.OnCompleted();
                await done.Task;
            }

            Assert.Equal(new[] { 0, 1, 2 }, handled);
            Assert.False(overlapped);
        }

        [Fact]
        public async Task SubscribeAsyncStopsAtTheFirstFailedHandler()
        {
            var failed = new TaskCompletionSource<Exception>();
            var handled = new List<int>();
            // Range emits 0, 1 and 2. The handler for 1 returns a faulted task, so 2 is never
            // handled and the error callback gets that exception. No completion callback is passed
            // here.
            Observable.Range(0, 3).SubscribeAsync(i =>
            {
                handled.Add(i);
                return i == 1 ? Task.FromException(new InvalidOperationException()) : Task.CompletedTask;
            }, e => failed.SetResult(e));

            Assert.IsType<InvalidOperationException>(await failed.Task);
            Assert.Equal(new[] { 0, 1 }, handled);
        }
    }
}
