/*
 * Runs the MT4 execution stack end to end against the broker at a loopback address. Each test logs
 * in through ExecutionHost, which returns a Unity container, resolves domain queries and commands
 * from that container, and asserts on what they return. The linking tests skip the container and
 * call LinkableExecutionAccountsQuery directly. Start and Open are the shared steps: Start logs
 * in, and Open places a 0.1-lot market trade whose id the later calls in a test use. Each test
 * opens its own connection, so no state is shared through this class.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.Queries;
using Obberio.Domain.RequestAndResponse;
using Obberio.Domain.Streaming;
using Obberio.Execution.MT4;
using Obberio.Execution.MT4.Queries;
using Obberio.Infrastructure.Execution;
using Obberio.Infrastructure.Logging;
using Unity;
using Xunit;

namespace Obberio.Execution.Tests
{
    /// <summary>
    /// xunit runs test classes that share a collection name one after another. Other classes marked
    /// "brokers" therefore never run at the same time as these tests against the same broker.
    /// </summary>
    [Collection("brokers")]
    public class MT4Tests
    {
        private const string Url = "127.0.0.1:443";

        /// <summary>
        /// The default login is 50001. Even when the login is refused, the container still comes
        /// back, just disconnected, as the wrong stored password test relies on.
        /// </summary>
        private static Task<IUnityContainer> Start(string username = "50001", string password = "demo123") =>
            ExecutionHost.Start(new MT4ExecutionBootstrapper(), "MT4", Url, username, password);

        private static async Task<string> Open(IUnityContainer container, string market = "EURUSD", EnuTradeDirection direction = EnuTradeDirection.Buy)
        {
            var opened = await container.Resolve<IOpenTradeCommand>().Execute(new OpenTradeRequest
            {
                MarketId = market, MarketName = market, TradeDirection = direction, Quantity = 0.1m, CurrencyCode = "USD"
            });
            // The rejection reason is the assertion message, so a refused trade fails the test
            // with the broker's reason instead of a bare false.
            Assert.True(opened.RejectionReason == null, opened.RejectionReason);
            return opened.Trade.Id;
        }

        [Fact]
        public async Task LinkingChecksTheLoginAndReturnsTheAccount()
        {
            var query = new LinkableExecutionAccountsQuery("MT4Demo", Url, new DebugLogger());

            // Single also asserts that the login yields exactly one linkable account.
            var account = (await query.Execute("50002", "demo456", CancellationToken.None)).Single();

            // Comparing one tuple checks all four fields at once, and the failure message shows
            // every value side by side.
            Assert.Equal(("50002", "USD", "MT4", Url), (account.AccountId, account.CurrencyCode, account.Vendor, account.ExecutionUrl));
        }

        [Fact]
        public async Task LinkingFailsForAWrongPasswordADisabledAccountOrAServerNotReachable()
        {
            var logger = new DebugLogger();
            var wrongPassword = await Assert.ThrowsAsync<LoginFailedException>(() =>
                new LinkableExecutionAccountsQuery("MT4Demo", Url, logger).Execute("50001", "wrong", CancellationToken.None));
            // The server code is the host alone, without ":443".
            Assert.Equal(("50001", "127.0.0.1"), (wrongPassword.Username, wrongPassword.ServerCode));

            await Assert.ThrowsAsync<ExecutionAccountDisabledException>(() =>
                new LinkableExecutionAccountsQuery("MT4Demo", Url, logger).Execute("50003", "demo789", CancellationToken.None));

            // Port 4444 has no server behind it, so linking surfaces as a connection timeout and
            // not as a login failure.
            await Assert.ThrowsAsync<ExecutionConnectionTimeoutException>(() =>
                new LinkableExecutionAccountsQuery("MT4Demo", "127.0.0.1:4444", logger).Execute("50001", "demo123", CancellationToken.None));
        }

        [Fact]
        public async Task ServiceManagerConnectsAndTheAccountShowsBalanceAndEquity()
        {
            var container = await Start("50002", "demo456");
            var manager = container.Resolve<IExecutionServiceManager>();
            Assert.True(manager.IsConnected);
            // The same manager instance must be registered under both the execution and the domain
            // interface; otherwise the two layers would see different connection states.
            Assert.Same(manager, container.Resolve<Obberio.Domain.IExecutionServiceManager>());

            var account = await container.Resolve<IAccountQuery>().Get();

            Assert.Equal(("MT4", "USD", 200), (account.Vendor, account.CurrencyCode, account.Leverage));
            Assert.True(account.CashBalance > 0);
            // Exact decimal equality: net equity is balance plus open PnL, and used margin is net
            // equity minus available margin.
            Assert.Equal(account.CashBalance + account.OpenPnl, account.NetEquity);
            Assert.Equal(account.NetEquity - account.AvailableMargin, account.UsedMargin);

            await manager.Stop();
            Assert.False(manager.IsConnected);
        }

        [Fact]
        public async Task AWrongStoredPasswordTellsTheAppAndLeavesItDisconnected()
        {
            var container = await Start(password: "wrong");

            Assert.False(container.Resolve<IExecutionServiceManager>().IsConnected);
            // The cast to Messages needs the container's message service to be that recording
            // type; Sent lists what the app was told.
            Assert.Contains(((Messages)container.Resolve<Obberio.Infrastructure.Services.IMessageService>()).Sent,
                m => m is Obberio.Infrastructure.Messages.InvalidExecutionCredentialsMessage);
        }

        [Fact]
        public async Task CategoriesAndTheirMarketsComeFromTheSymbolGroups()
        {
            var container = await Start();

            var categories = await container.Resolve<ICategoryQuery>().Get(null);
            var markets = await container.Resolve<IMarketCategoryQuery>().GetByExternalId("Forex");

            // No OrderBy here, so the query itself must return the categories sorted by name; the
            // markets below are sorted before comparison, so their order is not asserted.
            Assert.Equal(new[] { "Energies", "Forex", "Indices", "Metals" }, categories.Select(c => c.Name));
            Assert.Equal(new[] { "EURUSD", "GBPUSD", "USDJPY" }, markets.Select(m => m.MarketId).OrderBy(m => m));
            // BetPer for EURUSD comes out as 0.0001.
            Assert.Equal(0.0001m, markets.First(m => m.MarketId == "EURUSD").BetPer);
        }

        [Fact]
        public async Task MarketDetailGivesLotLimitsPropertiesAndHours()
        {
            var container = await Start();

            var detail = await container.Resolve<IMarketDetailQuery>().GetByExternalId("EURUSD");

            Assert.Equal((0.01m, 100m, true), (detail.MinQuantity, detail.MaxQuantity, detail.IsAllowedToTrade));
            Assert.Equal("5", detail.Properties[MarketProperty.Decimals]);
            // Seven entries, one per day of the week.
            Assert.Equal(7, detail.MarketHours.Count);
            // A session that runs to the end of the day ends one millisecond before midnight, at
            // 23:59:59.999, not at 24:00.
            Assert.Equal(new TimeOnly(23, 59, 59, 999), detail.MarketHours[DayOfWeek.Monday].Single().End);
        }

        [Fact]
        public async Task SearchAndMatchingFindBrokerSymbols()
        {
            var container = await Start();

            // The lowercase "usd" still finds the symbols, so search ignores case; results are
            // sorted before comparison.
            var found = await container.Resolve<IMarketSearchQuery>().Get("usd", CancellationToken.None);
            // Each match comes back as (input name, broker symbol or null, found). "EURUSD.pro"
            // resolves by prefix to EURUSD, "USOIL" resolves to XTIUSD, and ABCDEF resolves to
            // nothing.
            var matches = container.Resolve<IMarketMatchesQuery>().Get(new[] { ("EURUSD.pro", "Euro"), ("USOIL", "Oil"), ("ABCDEF", "Unknown") }).ToList();

            Assert.Equal(new[] { "EURUSD", "GBPUSD", "USDJPY", "XAUUSD", "XTIUSD" }, found.Select(m => m.Id).OrderBy(m => m));
            Assert.Equal(("EURUSD.pro", "EURUSD", true), matches[0]);
            Assert.Equal(("USOIL", "XTIUSD", true), matches[1]);
            Assert.Equal(("ABCDEF", null, false), matches[2]);
        }

        [Fact]
        public async Task PriceHistoryGivesAHundredBarsAndTheLiveOne()
        {
            var container = await Start();

            var bars = (await container.Resolve<IPriceHistoryQuery>().Get("EURUSD", Interval.OneHour)).ToList();

            // 101 bars are the hundred finished ones plus the bar still forming.
            Assert.Equal(101, bars.Count);
            Assert.Equal(bars.OrderBy(b => b.BarDate), bars);
            Assert.Equal(TimeSpan.FromHours(1), bars[1].BarDate - bars[0].BarDate);
            // The last bar dates within a minute of UtcNow, so bar dates are in UTC, not server
            // time.
            Assert.InRange((DateTime.UtcNow - bars[^1].BarDate).TotalMinutes, -1, 1);
        }

        [Fact]
        public async Task AnOpenedTradeCanBeReadEditedAndClosedOnce()
        {
            var container = await Start();
            var id = await Open(container, "USDJPY", EnuTradeDirection.Sell);

            var position = await container.Resolve<IOpenPositionQuery>().Get(id);
            // A Sell opens a position that reads back as Short.
            Assert.Equal((EnuTradeDirection.Short, 0.1m), (position.TradeDirection, position.Quantity));

            var edited = await container.Resolve<IEditTradeCommand>().Execute(new EditTradeRequest
            {
                TradeId = id, MarketId = "USDJPY", TradeDirection = EnuTradeDirection.Sell,
                Stop = new StopModel { TriggerPrice = position.OpenPrice.Value + 5 }
            });
            Assert.True(edited.StopUpdated);

            // The same request is sent twice; the second close must be refused because the ticket
            // is already gone.
            var close = new CloseTradeRequest { TradeId = id, MarketId = "USDJPY", TradeDirection = EnuTradeDirection.Sell, ClosingQuantity = 0.1m };
            var closed = await container.Resolve<ICloseTradeCommand>().Execute(close);
            Assert.Null(closed.RejectionReason);
            // The closing result refers back to the opened trade through Reference, not Id.
            Assert.Equal(id, closed.Trade.Reference);

            var again = await container.Resolve<ICloseTradeCommand>().Execute(close);
            Assert.Equal("Invalid ticket", again.RejectionReason);

            var history = await container.Resolve<IClosedPositionQuery>().Get();
            // The history entry's profit equals the one the close command reported.
            Assert.Contains(history, t => t.Id == id && t.TradeStatus == EnuTradeStatus.Closed && t.ProfitOrLoss == closed.Trade.ProfitOrLoss);
        }

        [Fact]
        public async Task ATradeOnAnUnknownSymbolIsRejected()
        {
            var container = await Start();

            var opened = await container.Resolve<IOpenTradeCommand>().Execute(new OpenTradeRequest
            {
                MarketId = "ABCDEF", TradeDirection = EnuTradeDirection.Buy, Quantity = 0.1m
            });

            // The broker's rejection text reaches the caller as the rejection reason.
            Assert.Equal("Unknown symbol ABCDEF", opened.RejectionReason);
        }

        [Fact]
        public async Task APendingOrderCanBeCreatedReadMovedAndCancelled()
        {
            var container = await Start();
            // The last one-minute close stands in as the current price; a buy limit 0.01 below it
            // stays pending.
            var price = (await container.Resolve<IPriceHistoryQuery>().Get("GBPUSD", Interval.OneMinute)).Last().Close;

            var created = await container.Resolve<ICreateOrderCommand>().Execute(new CreateOrderRequest
            {
                MarketId = "GBPUSD", TradeDirection = EnuTradeDirection.Buy, OrderType = OrderType.Limit, Quantity = 0.2m, OrderPrice = price - 0.01m
            });
            Assert.Null(created.RejectionReason);
            var id = created.Order.Id;

            var order = await container.Resolve<IOrderPositionQuery>().Get(id);
            Assert.Equal((OrderType.Limit, EnuTradeDirection.Buy, 0.2m), (order.OrderType, order.TradeDirection, order.Quantity));

            var edited = await container.Resolve<IEditOrderCommand>().Execute(new EditOrderRequest
            {
                OrderId = id, MarketId = "GBPUSD", TradeDirection = EnuTradeDirection.Buy, OrderType = order.OrderType, Quantity = 0.2m, OrderPrice = price - 0.02m
            });
            Assert.Null(edited.RejectionReason);
            // Level reflects the moved price, 0.02 below the reference price.
            Assert.Equal(price - 0.02m, edited.Order.Level);

            var cancelled = await container.Resolve<ICancelOrderCommand>().Execute(new CancelOrderRequest { OrderId = id, MarketId = "GBPUSD" });
            Assert.Null(cancelled.RejectionReason);
            Assert.DoesNotContain(await container.Resolve<IOrderPositionQuery>().Get(), o => o.OrderId == id);
            var history = await container.Resolve<IClosedPositionQuery>().Get();
            // A cancelled pending order drops out of the open orders and shows in the closed
            // history as CanceledPendingOrder, keeping its Buy direction.
            Assert.Contains(history, t => t.Id == id && t.TradeDirection == EnuTradeDirection.Buy && t.TradeStatus == EnuTradeStatus.CanceledPendingOrder);
        }

        [Fact]
        public async Task TheTradeStreamShowsATradeOpeningAndClosing()
        {
            var container = await Start();
            // Replay, connected before the trade opens, keeps every list the stream emits, so
            // updates sent before the awaits below subscribe are not lost.
            var stream = container.Resolve<ITradeStream>().Subscribe().Replay();
            using var connection = stream.Connect();

            var id = await Open(container);
            // Each emission is the whole trade list; the wait ends at the first list containing
            // the new trade, or fails after 10 seconds.
            var open = await stream.Select(l => l.FirstOrDefault(t => t.Id == id)).Where(t => t != null).FirstAsync().Timeout(TimeSpan.FromSeconds(10));
            // The close request carries no TradeDirection, yet the closed trade still reads Buy.
            await container.Resolve<ICloseTradeCommand>().Execute(new CloseTradeRequest { TradeId = id, MarketId = "EURUSD", ClosingQuantity = 0.1m });
            var closed = await stream.Select(l => l.FirstOrDefault(t => t.Id == id)).Where(t => t?.TradeStatus == EnuTradeStatus.Closed).FirstAsync().Timeout(TimeSpan.FromSeconds(10));

            Assert.Equal(EnuTradeStatus.Active, open.TradeStatus);
            Assert.True(open.CurrentPrice > 1m);
            Assert.Equal((EnuTradeDirection.Buy, "USD"), (closed.TradeDirection, closed.CurrencyCode));
        }
    }
}
