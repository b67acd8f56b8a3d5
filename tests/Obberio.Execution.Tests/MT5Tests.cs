/*
 * Tests the MT5 execution services against a demo MT5 server reached at Url. Each test starts its
 * own container through ExecutionHost, logged in to a seeded demo account. The tests cover linking
 * an account, funds, reconnecting, category and market lookups, reading and editing open tickets,
 * and closing a position into the order history.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Obberio.Domain;
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.Queries;
using Obberio.Domain.RequestAndResponse;
using Obberio.Domain.Rpc;
using Obberio.Execution.MT5;
using Obberio.Execution.MT5.Queries;
using Unity;
using Xunit;
using IExecutionServiceManager = Obberio.Infrastructure.Execution.IExecutionServiceManager;

namespace Obberio.Execution.Tests
{
    /// <summary>
    /// xUnit runs test classes in the same collection one after another, never in parallel.
    /// </summary>
    [Collection("brokers")]
    public class MT5Tests
    {
        private const string Url = "tcp://127.0.0.1:443";

        // The seeded tickets of each demo account: a EURUSD buy, a USDJPY sell and a EURUSD buy limit.
        private static Task<IUnityContainer> Start(string username = "60001", string password = "demo123") =>
            ExecutionHost.Start(new MT5ExecutionBootstrapper(), "MT5", Url, username, password);

        /// <summary>
        /// Reads one ticket through the open-position query; it serves both open positions and
        /// pending orders.
        /// </summary>
        private static async Task<EditTradeModel> Position(IUnityContainer container, string ticket) =>
            await container.Resolve<IOpenPositionQuery>().Get(ticket);

        [Fact]
        public async Task LinkingChecksTheLoginAndReturnsTheAccount()
        {
            // Linking takes the provider name and server URL, checks the login, and returns the
            // account with its currency and vendor.
            var account = (await new LinkableExecutionAccountsQuery("MT5Demo", Url).Execute("60002", "demo456", CancellationToken.None)).Single();

            Assert.Equal(("60002", "USD", "MT5", Url), (account.AccountId, account.CurrencyCode, account.Vendor, account.ExecutionUrl));
        }

        [Fact]
        public async Task LinkingFailsForAWrongPasswordOrAServerNotReachable()
        {
            // A wrong password fails with LoginFailedException carrying the username, and a port
            // with no server fails with ExecutionServerIOException.
            var wrongPassword = await Assert.ThrowsAsync<LoginFailedException>(() =>
                new LinkableExecutionAccountsQuery("MT5Demo", Url).Execute("60001", "wrong", CancellationToken.None));
            Assert.Equal("60001", wrongPassword.Username);

            await Assert.ThrowsAsync<ExecutionServerIOException>(() =>
                new LinkableExecutionAccountsQuery("MT5Demo", "tcp://127.0.0.1:4444").Execute("60001", "demo123", CancellationToken.None));
        }

        [Fact]
        public async Task EveryRegistrationResolvesAndTheAccountShowsItsFunds()
        {
            var container = await Start();
            // Every interface registration must resolve, so one missing dependency fails the test.
            Assert.All(container.Registrations.Where(r => r.RegisteredType.IsInterface), r => container.Resolve(r.RegisteredType));
            var manager = container.Resolve<IExecutionServiceManager>();
            Assert.True(manager.IsConnected);

            var account = await container.Resolve<IAccountQuery>().Get();
            var resources = await container.Resolve<IAccountResourcesService>().GetAsync();

            Assert.Equal(("MT5", 100), (account.Vendor, account.Leverage));
            Assert.Equal(account.CashBalance, resources.CashBalance);
            // Available margin from the two services may differ by up to 10 and still pass.
            Assert.InRange(account.AvailableMargin.Value, resources.AvailableMargin.Value - 10m, resources.AvailableMargin.Value + 10m);
            Assert.Equal("60001", resources.Id);
            Assert.NotEqual(0m, resources.OpenPnl);
            Assert.Equal(1m, await container.Resolve<ICurrencyProvider>().GetRate("EUR"));

            // After Stop the manager reports itself disconnected.
            await manager.Stop();
            Assert.False(manager.IsConnected);
        }

        [Fact]
        public async Task AConnectionTheServerDropsIsMadeAgain()
        {
            var container = await Start();
            var manager = container.Resolve<IExecutionServiceManager>();

            // A client from the factory is disconnected, and the manager is expected to be
            // connected again within 50 waits of 100 ms.
            container.Resolve<Obberio.Execution.MT5.Services.ApiClientFactory>().Create().Disconnect();
            for (var i = 0; i < 50 && !manager.IsConnected; i++)
            {
                await Task.Delay(100);
            }

            Assert.True(manager.IsConnected);
            await manager.Stop();
        }

        [Fact]
        public async Task CategoriesFollowTheGroupPathsDownToTheirMarkets()
        {
            var container = await Start();
            var categories = container.Resolve<ICategoryQuery>();

            // Category ids are group paths separated and ended by backslashes. A null id gives the
            // top level, Forex\ gives its children, and Forex\Majors\ gives that group's markets.
            var top = await categories.Get(null);
            var forex = await categories.Get("Forex\\");
            var markets = await container.Resolve<IMarketCategoryQuery>().GetByExternalId("Forex\\Majors\\");

            Assert.Equal(new[] { "Energies", "Forex", "Indices", "Metals" }, top.Select(c => c.Name));
            Assert.True(top.Single(c => c.Name == "Forex").HasChildren);
            Assert.Equal(("Forex\\Majors\\", "Majors", false), forex.Select(c => (c.MarketCategoryId, c.Name, c.HasChildren)).Single());
            // The ids are sorted before comparing, so the server's order does not matter.
            Assert.Equal(new[] { "EURUSD", "GBPUSD", "USDJPY" }, markets.Select(m => m.MarketId).OrderBy(m => m));
            Assert.Equal(ProductType.Forex, markets.First().MarketType);
        }

        [Fact]
        public async Task MarketDetailSearchAndMatchingReadTheSymbols()
        {
            var container = await Start();

            var detail = await container.Resolve<IMarketDetailQuery>().GetByExternalId("XAUUSD");
            var found = await container.Resolve<IMarketSearchQuery>().Get("NAS", CancellationToken.None);
            // Each pair is symbol and name. Each result is the input symbol, the matched market id
            // or null, and whether a match was found. Here only NAS100.cash matches, to NAS100.
            var matches = container.Resolve<IMarketMatchesQuery>().Get(new[] { ("UK100", "FTSE"), ("NAS100.cash", "Nasdaq"), ("ABCDEF", "Unknown") }).ToList();

            // The Decimals property is held as the string 2.
            Assert.Equal((ProductType.CFD, "USD", "2", 0.01m), (detail.MarketType, detail.CurrencyCode, detail.Properties[MarketProperty.Decimals], detail.MinQuantity));
            Assert.Equal(new TimeOnly(0, 0), detail.MarketHours[DayOfWeek.Friday].Single().Start);
            Assert.Equal(true.ToString(), detail.Properties[MarketProperty.AllowGoodTillCancelled]);
            Assert.Equal("NAS100", found.Single().Id);
            Assert.Equal(("UK100", null, false), matches[0]);
            Assert.Equal(("NAS100.cash", "NAS100", true), matches[1]);
            Assert.Equal(("ABCDEF", null, false), matches[2]);
        }

        [Fact]
        public async Task AnOpenPositionIsReadWithItsProfit()
        {
            var container = await Start();
            var ticket = "200002";

            var position = await Position(container, ticket);

            Assert.Equal(("USDJPY", EnuTradeDirection.Sell, EnuTradeStatus.Opened, 0.1m), (position.MarketId, position.TradeDirection, position.TradeStatus, position.Quantity));
            Assert.NotEqual(0m, position.ProfitOrLoss);
        }

        [Fact]
        public async Task AMovedPendingOrderKeepsItsNewPrice()
        {
            var container = await Start();
            // 200003 is the seeded EURUSD buy limit. The edit resends its market, direction, order
            // type and quantity, and moves the price 0.001 lower.
            var ticket = "200003";
            var order = await Position(container, ticket);

            var edited = await container.Resolve<IEditOrderCommand>().Execute(new EditOrderRequest
            {
                OrderId = ticket, MarketId = "EURUSD", TradeDirection = EnuTradeDirection.Buy, OrderType = OrderType.Limit,
                Quantity = 0.1m, OrderPrice = order.OpenPrice - 0.001m
            });

            Assert.Null(edited.RejectionReason);
            Assert.Equal(order.OpenPrice - 0.001m, (await Position(container, ticket)).OpenPrice);
        }

        [Fact]
        public async Task APositionClosesOnceAndGoesToTheOrderHistory()
        {
            // Logs in as 60002, whose seeded position 200005 is closed here; the other position
            // tests use 60001.
            var container = await Start("60002", "demo456");
            var close = new CloseTradeRequest { TradeId = "200005", MarketId = "EURUSD", TradeDirection = EnuTradeDirection.Buy, ClosingQuantity = 0.1m };

            var closed = await container.Resolve<ICloseTradeCommand>().Execute(close);
            // Closing the same ticket a second time is rejected with Position not found.
            var again = await container.Resolve<ICloseTradeCommand>().Execute(close);
            var history = await container.Resolve<IOrderHistoryQuery>().Get();

            Assert.Null(closed.RejectionReason);
            Assert.Equal("Position not found", again.RejectionReason);
            Assert.Equal(new[] { "EURUSD", "GBPUSD" }, history.Select(o => o.Symbol));
            // History profit is cast to decimal to compare with the closed trade's profit, and
            // only the first history entry is checked.
            Assert.Equal(closed.Trade.ProfitOrLoss, (decimal)history.First().Profit);
        }
    }
}
