/*
 * Runs the app's trade, order and position screens end to end inside the test process. Each test
 * instance bootstraps the container, links an execution account through the settings service,
 * starts the app on a UiThread, enables the execution manager and waits for it to connect. Tests
 * open trades or orders through the domain commands, show screens through the navigation service,
 * run their view-model commands, then poll with Until until the page stack, a view model or a
 * query shows the result. Page alerts land in the shared alerts list and are answered yes. Dispose
 * clears the settings and disposes the container, and the subclass reruns every test with another
 * vendor, URL and login.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;
using System.IO;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Akavache;
using Obberio.Domain;
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.Queries;
using Obberio.Domain.RequestAndResponse;
using Obberio.Domain.Streaming;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Core.Bootstrapper;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Views.Order;
using Obberio.UI.Core.Views.Trade;
using Unity;
using Xamarin.Forms;
using Xunit;

namespace Obberio.UI.Core.Tests
{
    /// <summary>
    /// The trade, order and position screens as the app joins them: the app's container with the
    /// MT4 demo account linked (as linking leaves the settings), execution started by the app
    /// against the MT4 broker stand-in, screens shown through the navigation service and their
    /// commands run; alerts are answered yes.
    /// </summary>
    public class TradeTests : IDisposable
    {
        /// <summary>
        /// Title, or the message when the title is null, of each alert sent after the constructor
        /// subscribes. The handler writes under a lock on the list, and Until prints the list when
        /// a wait fails.
        /// </summary>
        private readonly List<string> alerts = new List<string>();
        /// <summary>
        /// The app's main page; tests read its CurrentPage to learn which screen is on top after a
        /// show, a command or a pop.
        /// </summary>
        private readonly NavigationPage navigationPage;
        private readonly INavigationService navigationService;

        /// <summary>
        /// Default account: this vendor, URL and login; the subclass passes its own to the
        /// protected constructor.
        /// </summary>
        public TradeTests()
            : this("MT4", "127.0.0.1:443", "50001")
        {
        }

        protected TradeTests(string vendor, string url, string login)
        {
            HeadlessPlatform.Install();
            // A random directory name under the temp path gives each test instance its own secure
            // store, so the username and password set below start from an empty file rather than
            // an earlier instance's.
            BlobCache.Secure = new FileBlobCache(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "secret.blob"));
            UnityIOC.Configure();
            // Bootstrap follows Configure because it registers into the container Configure
            // creates, and the settings service below is resolved from that container.
            CoreBootstrapper.Bootstrap(UnityIOC.Container);
            var settings = UnityIOC.Container.Resolve<ISettingsService>();
            // The provider name is the vendor with "Demo" appended; the market test reads it back
            // as the screen's ExecutionProvider.
            settings.SetExecutionProvider(vendor + "Demo");
            settings.SetExecutionVendor(vendor);
            settings.SetExecutionUrl(url);
            settings.SetExecutionAccountCurrencyCode("USD");
            // Username and password are set through tasks; Wait makes sure both are stored before
            // the app is created and reads them.
            settings.SetExecutionAccountUsername(login).Wait();
            settings.SetExecutionAccountPassword("demo123").Wait();

            // The app starts on the UI thread, whose context its screens observe on. The platform
            // shows the main page: it takes alerts and its pages appear.
            UiThread.Run(() =>
            {
                // Constructing the application sets Application.Current, which the next lines and
                // the rest of the class read; the container service gets a callback that does
                // nothing.
                new App(new ContainerService(() => { }));
                Application.Current.MainPage.IsPlatformEnabled = true;
                ((IPageController)Application.Current.MainPage).SendAppearing();
                // The callback has no await, so the completed task ends Run's loop at once and
                // Wait returns once the app is built.
                return Task.CompletedTask;
            }).Wait();
            // The cast requires the app's main page to be a NavigationPage; with any other page
            // every test fails here with an InvalidCastException.
            navigationPage = (NavigationPage)Application.Current.MainPage;
            navigationService = UnityIOC.Container.Resolve<INavigationService>();
            // The main page starts the account's services; a price stream asked for before their
            // client exists ends at once. IsConnected reads false until the manager is enabled.
            var manager = UnityIOC.Container.Resolve<Obberio.Infrastructure.Execution.IExecutionServiceManager>();
            manager.IsEnabled = true;
            // Polls at most 200 times 50 ms, about ten seconds; if the manager never connects the
            // constructor still goes on, and a later wait in the test fails instead.
            for (var i = 0; i < 200 && !manager.IsConnected; i++)
            {
                Thread.Sleep(50);
            }

            // Subscribing with this instance as the subscriber lets Dispose remove exactly this
            // handler by the same key.
            MessagingCenter.Subscribe<Page, Xamarin.Forms.Internals.AlertArguments>(this, Page.AlertSignalName, (_, alert) =>
            {
                lock (alerts)
                {
                    alerts.Add(alert.Title ?? alert.Message);
                }

                // Completing the alert with true answers it as accepted, so a page awaiting the
                // alert goes on as though the user confirmed.
                alert.SetResult(true);
            });
        }

        /// <summary>
        /// Unlinks the account again (the settings outlive the container), so the next app starts
        /// with no broker.
        /// </summary>
        public void Dispose()
        {
            // Unsubscribed first so no alert raised during teardown reaches a finished test's
            // list.
            MessagingCenter.Unsubscribe<Page, Xamarin.Forms.Internals.AlertArguments>(this, Page.AlertSignalName);
            UnityIOC.Container.Resolve<ISettingsService>().ClearAll();
            // The manager is stopped and waited on before the container that resolved it is
            // disposed.
            UnityIOC.Container.Resolve<Obberio.Infrastructure.Execution.IExecutionServiceManager>().Stop().Wait();
            UnityIOC.Container.Dispose();
            // Clearing the static reference leaves no disposed container reachable from UnityIOC.
            UnityIOC.Container = null;
        }

        [Fact]
        public Task EditTrade_MovesTheStopOfAnOpenTrade() => UiThread.Run(async () =>
        {
            var tradeId = await OpenTrade();
            // The row from the trade stream supplies the market, prices and conversion fields the
            // edit screen's parameter needs.
            var row = await Row(tradeId);
            var editTrade = await Show<EditTradeViewModel>(new EditTradeViewModel.NavParameter
            {
                TradeId = row.Id, MarketId = row.MarketId, MarketName = row.MarketName, BetPer = row.BetPer, SellPrice = row.SellPrice, BuyPrice = row.BuyPrice,
                CurrencyCode = row.CurrencyCode, ProductType = row.ProductType, QuantityConversionFactor = row.QuantityConversionFactor
            });
            // Waits until the screen has its open and buy prices and shows the stop and limit
            // entries; the state text is built only if the wait fails.
            await Until(() => editTrade.OpenPrice != null && editTrade.BuyPrice != null && editTrade.IsStopAndLimitEntriesVisible, () => $"open {editTrade.OpenPrice} buy {editTrade.BuyPrice} vis {editTrade.IsStopAndLimitEntriesVisible} page {navigationPage.CurrentPage}");

            // A stop 50 points under the sell quote, kept to five decimals: a sell price of
            // 1.08234 gives 1.07734.
            var stop = Math.Round(editTrade.SellPrice.Value - 0.0050m, 5);
            editTrade.StopValue = stop;
            editTrade.EditCommand.Execute(null);

            // The edit screen leaving the top of the stack is taken as the edit having finished.
            await Until(() => !(navigationPage.CurrentPage.BindingContext is EditTradeViewModel), () => $"busy {editTrade.IsBusy} ebusy {editTrade.EditCommandIsBusy} stop {editTrade.StopValue} {editTrade.Stop?.TriggerPrice} price {editTrade.Price} valid {editTrade.IsStopValid} plat {navigationPage.IsPlatformEnabled}");
            var trade = await UnityIOC.Container.Resolve<IOpenPositionQuery>().Get(tradeId).FirstAsync().ToTask();
            // Exact equality, so the broker must hand back the stop price unchanged.
            Assert.Equal(stop, trade.Stop.TriggerPrice);
        });

        [Fact]
        public Task CloseTrade_ClosesTheTradeAtTheBrokerAndItShowsInClosed() => UiThread.Run(async () =>
        {
            var tradeId = await OpenTrade();
            // Closed from the open positions tab, which is off screen while the close screen shows.
            var open = await Show<Obberio.UI.Core.Views.Positions.OpenViewModel>(null);
            await Until(() => open.Positions.Any(t => t.Id == tradeId));
            var openPage = navigationPage.CurrentPage;
            ((IPageController)openPage).SendDisappearing();
            var row = await Row(tradeId);
            var closeTrade = await Show<TradeCloseViewModel>(new TradeCloseViewModel.NavigationParameter
            {
                TradeId = row.Id, Quantity = row.Quantity.GetValueOrDefault(), OpenPrice = row.OpenPrice, CurrentPrice = row.CurrentPrice,
                CurrentProfitLoss = row.ProfitOrLoss, ExecutionProvider = row.ExecutionProvider, LimitTriggerPrice = row.LimitPrice,
                StopTriggerPrice = row.StopPrice, TradeDirection = row.TradeDirection, MarketId = row.MarketId, MarketName = row.MarketName,
                BetPer = row.BetPer, SellPrice = row.SellPrice, BuyPrice = row.BuyPrice, CurrencyCode = row.CurrencyCode,
                ProductType = row.ProductType, QuantityConversionFactor = row.QuantityConversionFactor
            });
            await Until(() => closeTrade.CurrentPrice != null && closeTrade.ProfitLoss != null, () => $"cur {closeTrade.CurrentPrice} pl {closeTrade.ProfitLoss}");

            closeTrade.CloseCommand.Execute(null);

            // Back on the tab's page means the close screen was popped; the tab then gets its
            // appearing event by hand as well.
            await Until(() => navigationPage.CurrentPage == openPage);
            ((IPageController)openPage).SendAppearing();
            await Until(() => !open.Positions.Any(t => t.Id == tradeId));
            var closed = await Show<Obberio.UI.Core.Views.Positions.ClosedViewModel>(null);
            await Until(() => closed.Positions.Any(t => t.Id == tradeId));
            var closedRow = closed.Positions.First(t => t.Id == tradeId);
            Assert.NotNull(closedRow.ProfitOrLoss);
            // Broker profit against price: an open of 1.08000 and a current price of 1.08050 give
            // 0.0005 × 10000 = 5.00, allowed within a cent either way.
            Assert.InRange(closedRow.ProfitOrLoss.Value - (closedRow.CurrentPrice.Value - closedRow.OpenPrice.Value) * 10000m, -0.01m, 0.01m);
        });

        [Fact]
        public Task EditAndCancelOrder_MoveThePendingOrderThenDeleteIt() => UiThread.Run(async () =>
        {
            // SelectMany flattens each batch of prices, so FirstAsync yields one EURUSD price
            // rather than a batch.
            var price = await UnityIOC.Container.Resolve<IPriceStream>().Subscribe(new[] { "EURUSD" }).SelectMany(p => p).FirstAsync().ToTask();
            // A buy limit 100 points under the buy quote, e.g. 1.08500 gives 1.07500, far enough
            // from the price to stay pending through the test.
            var created = await UnityIOC.Container.Resolve<IInstructionCommand<OrderCreatedInstruction, CreateOrderRequest>>().Execute(new CreateOrderRequest
            {
                MarketId = "EURUSD", MarketName = "EURUSD", TradeDirection = EnuTradeDirection.Buy, Quantity = 0.1m, CurrencyCode = "USD",
                OrderType = OrderType.Limit, OrderPrice = Math.Round(price.Buy.Value - 0.0100m, 5)
            });
            var orderId = created.Order.Id;

            var row = await Row(orderId);
            var editOrder = await Show<EditOrderViewModel>(new EditOrderViewModel.NavParameter
            {
                OrderId = row.Id, MarketId = row.MarketId, MarketName = row.MarketName, BetPer = row.BetPer, SellPrice = row.SellPrice, BuyPrice = row.BuyPrice,
                CurrencyCode = row.CurrencyCode, ProductType = row.ProductType, QuantityConversionFactor = row.QuantityConversionFactor
            });
            await Until(() => editOrder.OrderPrice != null && editOrder.BuyPrice != null && editOrder.IsStopAndLimitEntriesVisible, () => $"op {editOrder.OrderPrice} buy {editOrder.BuyPrice} vis {editOrder.IsStopAndLimitEntriesVisible}");
            // The new order price is 20 points lower than the one the screen loaded.
            var newPrice = Math.Round(editOrder.OrderPrice.Value - 0.0020m, 5);
            // An emptied trigger price box is refused; the edit screen stays.
            IEnumerable<Element> All(Element e) => ((IElementController)e).LogicalChildren.SelectMany(c => new[] { c }.Concat(All(c)));
            // The second Entry in that walk order is cleared, so the test depends on the page's
            // layout order.
            All(navigationPage.CurrentPage).OfType<Entry>().ElementAt(1).Text = "";
            editOrder.EditCommand.Execute(null);
            // Read under the same lock the alert handler writes with; the test waits for the title
            // from the app's resources.
            await Until(() => { lock (alerts) return alerts.Contains(Obberio.UI.Core.Resx.Resources.InvalidTriggerPrice_Title); });
            Assert.IsType<EditOrderViewModel>(navigationPage.CurrentPage.BindingContext);
            // Setting the view model's price directly gives the next edit a valid value again.
            editOrder.OrderPrice = newPrice;
            editOrder.EditCommand.Execute(null);

            await Until(() => !(navigationPage.CurrentPage.BindingContext is EditOrderViewModel));
            // LastAsync waits for the query's observable to complete and takes its last value, so
            // the query must complete or this await never ends.
            var order = await UnityIOC.Container.Resolve<IOrderPositionQuery>().Get(orderId).LastAsync().ToTask();
            Assert.Equal(newPrice, order.OrderPrice);

            // The row is read again after the edit so the cancel screen receives the moved price.
            row = await Row(orderId);
            var cancelOrder = await Show<CancelOrderViewModel>(new CancelOrderViewModel.NavigationParameter
            {
                OrderId = row.Id, MarketId = row.MarketId, MarketName = row.MarketName, Quantity = row.Quantity.GetValueOrDefault(), OrderPrice = row.OpenPrice,
                StopTriggerPrice = row.StopPrice, LimitTriggerPrice = row.LimitPrice, TradeDirection = row.TradeDirection, BetPer = row.BetPer,
                ExecutionProvider = row.ExecutionProvider, ProductType = row.ProductType, QuantityConversionFactor = row.QuantityConversionFactor,
                SellPrice = row.SellPrice, BuyPrice = row.BuyPrice, CurrencyCode = row.CurrencyCode
            });
            cancelOrder.CancelOrderCommand.Execute(null);

            await Until(() => !(navigationPage.CurrentPage.BindingContext is CancelOrderViewModel));
            var pending = await UnityIOC.Container.Resolve<IOrderPositionQuery>().Get().LastAsync().ToTask();
            // Pending orders are matched by OrderId, not Id, as the query's items carry it.
            Assert.DoesNotContain(pending, o => o.OrderId == orderId);

            // The history lists closed trades only, and the cancelled order is none.
            await UnityIOC.Container.Resolve<IClosedPositionQuery>().Get().LastAsync().ToTask();
            var closed = await Show<Obberio.UI.Core.Views.Positions.ClosedViewModel>(null);
            // Waits for loading to end rather than for an item, since the assertion after it is an
            // absence.
            await Until(() => !closed.IsLoading);
            Assert.DoesNotContain(closed.Positions, p => p.Id == orderId);
        });

        [Fact]
        public Task PendingOrder_OnceFilledLeavesThePendingTabForTheOpenTab() => UiThread.Run(async () =>
        {
            // The pending tab is shown before the open tab is pushed on top of it; both view
            // models are read from then on.
            var pending = await Show<Obberio.UI.Core.Views.Positions.PendingViewModel>(null);
            var open = await Show<Obberio.UI.Core.Views.Positions.OpenViewModel>(null);
            // A buy limit a point below the price, which the broker fills as soon as the price comes down to it;
            // the price walks at random, so while it moves away (or past the limit before it is placed) another
            // is placed at the new price.
            string orderId = null;
            // At most ten orders; on the first pass orderId is null, so the check is false unless
            // an open position has a null Id.
            for (var attempt = 0; attempt < 10 && !open.Positions.Any(t => t.Id == orderId); attempt++)
            {
                var price = await UnityIOC.Container.Resolve<IPriceStream>().Subscribe(new[] { "EURUSD" }).SelectMany(p => p).FirstAsync().ToTask();
                var created = await UnityIOC.Container.Resolve<IInstructionCommand<OrderCreatedInstruction, CreateOrderRequest>>().Execute(new CreateOrderRequest
                {
                    MarketId = "EURUSD", MarketName = "EURUSD", TradeDirection = EnuTradeDirection.Buy, Quantity = 0.1m, CurrencyCode = "USD",
                    OrderType = OrderType.Limit, OrderPrice = price.Buy.Value - 0.00001m
                });
                // A rejected order has no Order, so the earlier id is kept and a late fill of that
                // earlier order still ends the loop.
                orderId = created.Order?.Id ?? orderId;
                // Each order gets up to 60 × 50 ms, three seconds, to fill, and the wait stops
                // early if the order was rejected.
                for (var i = 0; i < 60 && created.RejectionReason == null && !open.Positions.Any(t => t.Id == orderId); i++)
                {
                    await Task.Delay(50);
                }
            }

            await Until(() => open.Positions.Any(t => t.Id == orderId));
            // After the fill the same id must also leave the pending tab, each check with Until's
            // usual ten seconds.
            await Until(() => !pending.Orders.Any(o => o.Id == orderId));
        });

        [Fact]
        public Task OpenPositions_ShowTheOpenTradeWithItsPriceAndProfitMovingWithTheQuotes() => UiThread.Run(async () =>
        {
            var tradeId = await OpenTrade();
            var open = await Show<Obberio.UI.Core.Views.Positions.OpenViewModel>(null);
            await Until(() => open.Positions.Any(t => t.Id == tradeId));

            // The broker's profit of 0.1 lot of EURUSD bought: 10,000 dollars a unit of the sell price.
            var row = open.Positions.First(t => t.Id == tradeId);
            bool ProfitOfPrice() => row.CurrentPrice != null && row.ProfitOrLoss != null
                && Math.Abs(row.ProfitOrLoss.Value - (row.CurrentPrice.Value - row.OpenPrice.Value) * 10000m) <= 0.01m;
            await Until(ProfitOfPrice, () => $"price {row.CurrentPrice} profit {row.ProfitOrLoss}");
            var price = row.CurrentPrice;
            // A second, different price that still agrees with the profit shows both follow the
            // quotes, not only the first value.
            await Until(() => row.CurrentPrice != price && ProfitOfPrice(), () => $"price {row.CurrentPrice} profit {row.ProfitOrLoss}");
        });

        [Fact]
        public Task Market_BuyOpensTheTicketWhichPlacesAnOrder() => UiThread.Run(async () =>
        {
            // Waits for a first EURUSD batch so the market screen opens with a quote.
            await UnityIOC.Container.Resolve<IPriceStream>().Subscribe(new[] { "EURUSD" }).FirstAsync().ToTask();
            var market = await Show<MarketViewModel>(new MarketViewModel.NavParameter { MarketId = "EURUSD", MarketName = "EURUSD", ExecutionProvider = UnityIOC.Container.Resolve<ISettingsService>().GetExecutionProvider() });
            Assert.IsType<MarketView>(navigationPage.CurrentPage);
            // The chart is loaded by command; the wait needs both a buy price and at least one
            // price bar.
            market.LoadPriceHistoryCommand.Execute(null);
            await Until(() => market.BuyPrice != null && market.Prices?.Count > 0, () => $"buy {market.BuyPrice} bars {market.Prices?.Count} error {market.IsChartLoadError}");

            market.BuyCommand.Execute(null);
            // The buy command pushes the ticket itself, not through Show, so the test sends the
            // page its appearing event below.
            await Until(() => navigationPage.CurrentPage is MarketTradeView);
            var ticket = Assert.IsType<MarketTradeViewModel>(navigationPage.CurrentPage.BindingContext);
            ((IPageController)navigationPage.CurrentPage).SendAppearing();
            await Until(() => ticket.Model.Quantity != null && ticket.Model.BuyPrice != null, () => $"qty {ticket.Model.Quantity} buy {ticket.Model.BuyPrice}");
            // A limit order below the price: the ticket places it whether or not the market is open.
            ticket.Model.IsOrder = true;
            ticket.Model.OrderType = OrderType.Limit;
            // 100 points under the buy quote, rounded to five decimals, like the order in the edit
            // test.
            ticket.Model.OrderPrice = Math.Round(ticket.Model.BuyPrice.Value - 0.0100m, 5);
            ticket.ConfirmCommand.Execute(null);

            await Until(() => !(navigationPage.CurrentPage is MarketTradeView));
            var pending = await UnityIOC.Container.Resolve<IOrderPositionQuery>().Get().LastAsync().ToTask();
            // The order is found by market and exact price, so the ticket must place the price it
            // showed unchanged.
            Assert.Contains(pending, o => o.MarketId == "EURUSD" && o.OrderPrice == ticket.Model.OrderPrice);
        });

        [Fact]
        public Task Ticket_OrderWhoseCopyFailsOnceBooked_IsPlacedOnce() => UiThread.Run(async () =>
        {
            // The order copies another trade, and recording the copy fails after the order is placed.
            UnityIOC.Container.RegisterInstance<Obberio.UI.Core.Commands.IProcessCopiedOrderCommand>(new FailingCopiedOrderCommand());
            // The failing copy command is registered before the ticket is shown, so the ticket
            // resolved by navigation receives it.
            await UnityIOC.Container.Resolve<IPriceStream>().Subscribe(new[] { "EURUSD" }).FirstAsync().ToTask();
            var ticket = await Show<MarketTradeViewModel>(new MarketTradeNavParameter("EURUSD", MarketTradePageType.Trade, null, null, null, "EURUSD", true, EnuTradeDirection.Buy, "7")
            {
                CopiedExecutionProvider = "OBBERIO-MT4"
            });
            await Until(() => ticket.Model.Quantity != null && ticket.Model.BuyPrice != null, () => $"qty {ticket.Model.Quantity} buy {ticket.Model.BuyPrice}");
            ticket.Model.OrderType = OrderType.Limit;
            // An offset of 123 points gives a price no other order in this test is placed at, so
            // the match below counts only this ticket's orders.
            ticket.Model.OrderPrice = Math.Round(ticket.Model.BuyPrice.Value - 0.0123m, 5);
            ticket.ConfirmCommand.Execute(null);

            // Waits for the ticket to stop being busy, not for the page to change, since a failed
            // copy may leave the ticket on screen.
            await Until(() => !ticket.IsBusy);
            var pending = await UnityIOC.Container.Resolve<IOrderPositionQuery>().Get().LastAsync().ToTask();
            // Single fails on zero or on two matches, so placing the order again after the copy
            // fails also fails the test.
            Assert.Single(pending, o => o.MarketId == "EURUSD" && o.OrderPrice == ticket.Model.OrderPrice);
        });

        [Fact]
        public Task ShareCard_ValuesAnOpenSellTradeAtTheBuyQuote() => UiThread.Run(async () =>
        {
            await UnityIOC.Container.Resolve<IPriceStream>().Subscribe(new[] { "EURUSD" }).FirstAsync().ToTask();
            // Built directly instead of through navigation, with a history that holds one sell
            // trade and the app's real price stream.
            var share = new Obberio.UI.Core.Views.UniversalTrade.ShareViewModel(new OpenSellTradeHistory(), UnityIOC.Container.Resolve<IPriceStream>());
            // Parameters are given before the appearing event, which uses them to load the trade.
            share.Init(new Obberio.UI.Core.Views.UniversalTrade.ShareViewModel.NavParameter { ExecutionProvider = "OBBERIO-MT4", TradeId = "7" });
            share.OnViewAppearing();

            await Until(() => share.TradeCard?.Trade?.CurrentPrice != null, () => $"card {share.TradeCard?.Trade?.MarketId}");
            // A sell trade's current price must equal the buy quote the card holds.
            Assert.Equal(share.TradeCard.Trade.BuyPrice, share.TradeCard.Trade.CurrentPrice);
            // The disappearing event ends the screen's price use once the check is done.
            share.OnViewDisappearing();
        });

        /// <summary>
        /// The user types on while the market search for the earlier term still runs: Switch cancels
        /// it, and its cancellation surfaces once the newer term's search has gone out. The newer
        /// term's markets show, and no search error.
        /// </summary>
        [Fact]
        public Task MarketSearch_TypingOnWhileASearchRuns_ShowsNoSearchError() => UiThread.Run(async () =>
        {
            // Wraps the app's market search so the first term's call can be held and cancelled
            // late.
            var search = new CancelledLateMarketSearch(UnityIOC.Container.Resolve<IMarketSearchQuery>());
            var list = new Obberio.UI.Core.Views.Trade.List.CategoryListViewModel(search, UnityIOC.Container.Resolve<ICategoryQuery>());
            list.SearchQuery = "EU";
            // The second term is typed only once the first term's search has reached the wrapper.
            await search.FirstAsked.Task;
            list.SearchQuery = "EURUSD";

            await Until(() => list.SearchResultsHasItems, () => $"error {list.ShowSearchError}");
            Assert.Contains(list.SearchResults, r => r.Id == "EURUSD");
            Assert.False(list.ShowSearchError);
        });

        /// <summary>
        /// The first call waits until it is cancelled, then holds the cancellation until a later
        /// call has started, then rethrows; every later call goes to the wrapped search.
        /// </summary>
        private sealed class CancelledLateMarketSearch : IMarketSearchQuery
        {
            private readonly IMarketSearchQuery markets;
            /// <summary>
            /// Set by the first call that takes the normal path; the held cancellation resumes only
            /// after that.
            /// </summary>
            private readonly TaskCompletionSource<bool> nextAsked = new TaskCompletionSource<bool>();

            public CancelledLateMarketSearch(IMarketSearchQuery markets) => this.markets = markets;

            /// <summary>
            /// Continuations run asynchronously, so the test awaiting this does not resume inline
            /// inside Get while the search is being asked.
            /// </summary>
            public TaskCompletionSource<bool> FirstAsked { get; } = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

            public async Task<IEnumerable<MarketSearchResultModel>> Get(string term, CancellationToken cancellationToken)
            {
                // TrySetResult returns true only the first time, so only the first call takes the
                // waiting branch.
                if (FirstAsked.TrySetResult(true))
                {
                    try
                    {
                        // An infinite delay ends only by cancellation, so without it the first
                        // call never returns.
                        await Task.Delay(Timeout.Infinite, cancellationToken);
                    }
                    catch (OperationCanceledException)
                    {
                        await nextAsked.Task;
                        // A bare throw rethrows the same cancellation exception, type and stack
                        // unchanged.
                        throw;
                    }
                }

                // Every later call sets it; after the first time TrySetResult just returns false.
                nextAsked.TrySetResult(true);
                return await markets.Get(term, cancellationToken);
            }
        }

        /// <summary>
        /// For any id returns one sell trade event carrying that id and the requested execution
        /// provider, emitted once before the observable completes.
        /// </summary>
        private sealed class OpenSellTradeHistory : Obberio.UI.Core.Queries.IInstructionHistoryQuery
        {
            public IObservable<IEnumerable<Obberio.UI.Core.Models.FeedEventModel>> Get(string id, bool isOrder, string executionProvider) =>
                Observable.Return<IEnumerable<Obberio.UI.Core.Models.FeedEventModel>>(new[]
                {
                    new Obberio.UI.Core.Models.TradeFeedEventModel
                    {
                        Id = id, TradeId = id, UserId = "u1", FirstName = "Ann", LastName = "Lee", EventTimeUtc = DateTime.UtcNow,
                        MarketId = "EURUSD", MarketName = "EURUSD", OpenPrice = 1.08m, Quantity = 0.1m, BetPer = 0.0001m,
                        QuantityConversionFactor = 1, TradeDirection = EnuTradeDirection.Sell, CurrencyCode = "USD", ExecutionProvider = executionProvider
                    }
                });
        }

        /// <summary>
        /// The method is not async, so the exception is thrown at the call itself rather than put
        /// into a returned task.
        /// </summary>
        private sealed class FailingCopiedOrderCommand : Obberio.UI.Core.Commands.IProcessCopiedOrderCommand
        {
            public Task Execute(string copiedOrderId, string copiedExecutionProvider, string externalId, string sourceUserId) =>
                throw new InvalidOperationException("copy not recorded");
        }

        /// <summary>
        /// Waits for a first EURUSD price, then opens a 0.1 market buy; the assertion message is
        /// the rejection reason when there is one.
        /// </summary>
        private async Task<string> OpenTrade()
        {
            await UnityIOC.Container.Resolve<IPriceStream>().Subscribe(new[] { "EURUSD" }).FirstAsync().ToTask();
            var opened = await UnityIOC.Container.Resolve<IInstructionCommand<TradeOpenedInstruction, OpenTradeRequest>>().Execute(new OpenTradeRequest
            {
                MarketId = "EURUSD", MarketName = "EURUSD", TradeDirection = EnuTradeDirection.Buy, Quantity = 0.1m, CurrencyCode = "USD"
            });
            Assert.True(opened.RejectionReason == null, opened.RejectionReason);
            return opened.Trade.Id;
        }

        /// <summary>
        /// The trade or order as the positions tabs list it: the item of the app's trade stream.
        /// </summary>
        private async Task<TradeItemModel> Row(string id)
        {
            // Takes the first batch of the trade stream that holds the id; after ten seconds the
            // timeout fails the calling test with a TimeoutException.
            var items = await UnityIOC.Container.Resolve<ITradeStream>().Subscribe()
                .Where(batch => batch.Any(t => t.Id == id)).FirstAsync().Timeout(TimeSpan.FromSeconds(10)).ToTask();
            return items.First(t => t.Id == id);
        }

        /// <summary>
        /// Shows the screen, which comes on screen as on the platform: it takes alerts and appears.
        /// </summary>
        private async Task<T> Show<T>(object parameter) where T : class
        {
            // Shows the screen, then reads the page on top, which is taken to be the one just
            // shown.
            await navigationService.Show<T>(parameter);
            var page = navigationPage.CurrentPage;
            page.IsPlatformEnabled = true;
            ((IPageController)page).SendAppearing();
            // Fails the test if the binding context is not a T, and otherwise returns it already
            // cast.
            return Assert.IsType<T>(page.BindingContext);
        }

        /// <summary>
        /// Polls up to 200 times 50 ms, about ten seconds, then checks once more so a condition
        /// that becomes true at the end still passes; on failure the message lists the alerts and
        /// the optional state text.
        /// </summary>
        private async Task Until(Func<bool> condition, Func<string> state = null)
        {
            for (var i = 0; i < 200 && !condition(); i++)
            {
                await Task.Delay(50);
            }

            Assert.True(condition(), "alerts: " + string.Join(" | ", alerts) + " " + state?.Invoke());
        }
    }


    /// <summary>
    /// The same screens with the MT5 demo account linked, against the MT5 broker stand-in: the
    /// screens' commands, streams and queries are the MT5 part's.
    /// </summary>
    public class MT5TradeTests : TradeTests
    {
        /// <summary>
        /// Only the vendor, URL and login differ, so xUnit runs every inherited test again against
        /// this account.
        /// </summary>
        public MT5TradeTests()
            : base("MT5", "tcp://127.0.0.1:443", "60001")
        {
        }
    }

    /// <summary>
    /// The app's main thread for a test: one thread whose synchronization context runs what is
    /// posted to it in order, as the platform's UI thread does.
    /// </summary>
    internal sealed class UiThread : SynchronizationContext
    {
        /// <summary>
        /// Callbacks posted to this context, run in order by the one loop in Run; the collection
        /// has no bound.
        /// </summary>
        private readonly BlockingCollection<(SendOrPostCallback, object)> queue = new BlockingCollection<(SendOrPostCallback, object)>();

        /// <summary>
        /// Runs the test on a new thread whose context is a new UiThread, so every await in it
        /// resumes on that thread; the returned task completes with the test's result or exception.
        /// </summary>
        public static Task Run(Func<Task> test)
        {
            var done = new TaskCompletionSource<bool>();
            var thread = new Thread(() =>
            {
                var context = new UiThread();
                SetSynchronizationContext(context);
                // The test is the first item posted; the async callback returns no task, so any
                // exception from the test is caught here and passed to the returned task.
                context.Post(async _ =>
                {
                    try
                    {
                        await test();
                        done.SetResult(true);
                    }
                    catch (Exception e)
                    {
                        done.SetException(e);
                    }
                }, null);
                // Checked before each take: the loop ends once the test is done, and items posted
                // after that are never run.
                while (!done.Task.IsCompleted && context.queue.TryTake(out var item, Timeout.Infinite))
                {
                    item.Item1(item.Item2);
                }
            });
            thread.Start();
            return done.Task;
        }

        public override void Post(SendOrPostCallback d, object state) => queue.Add((d, state));

        /// <summary>
        /// Send does not wait for the callback; it queues it like Post.
        /// </summary>
        public override void Send(SendOrPostCallback d, object state) => Post(d, state);

        /// <summary>
        /// Copies share this instance, so anything posted through a copy lands in the same queue.
        /// </summary>
        public override SynchronizationContext CreateCopy() => this;
    }
}
