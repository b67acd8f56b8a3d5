/*
 * Drives the screen for one market: it shows live buy and sell prices, keeps a price-history chart
 * current, and opens the trade or market-info screens. Init copies the navigation values in. When
 * the view appears, SubscribeToMarket fetches the market detail once to learn whether the market
 * is open. Only after that succeeds does SubscribeMessages start the live price stream, and each
 * price both updates the quote properties and extends or reshapes the newest chart bar. When the
 * view disappears, the price subscription is disposed and the stream is told to stop sending
 * prices for this market.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers.Commands;
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.Extensions;
using Obberio.Domain.Logging;
using Obberio.Domain.Queries;
using Obberio.Domain.Streaming;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Views.Trade
{
    public class MarketViewModel : BaseViewModel
    {
        /// <summary>
        /// Values passed in by the screen that opened this market. Init copies the id, name,
        /// prices, group and execution provider into properties or fields. The copy, inverse and
        /// source-user values are read later, straight from the stored instance, when a trade page
        /// is opened.
        /// </summary>
        public class NavParameter
        {
            public string MarketId { get; set; }

            public string MarketName { get; set; }

            public decimal SellPrice { get; set; }

            public decimal BuyPrice { get; set; }

            public string GroupId { get; set; }

            public string ExecutionProvider { get; set; }
            
            public string CopySourceTradeId { get; set; }
            
            public string CopySourceExecutionProvider { get; set; }
            
            public string InverseSourceTradeId { get; set; }
            
            public string InverseSourceExecutionProvider { get; set; }
            
            public string SourceUserId { get; set; }
        }

        #region Commands

        private ICommand loadPriceHistoryCommand;
        public ICommand LoadPriceHistoryCommand
        {
            get => loadPriceHistoryCommand;
            set
            {
                // Change notification is raised only when a different command instance is
                // assigned; the same guard pattern is used by every settable property below.
                if (Equals(loadPriceHistoryCommand, value))
                {
                    return;
                }
                loadPriceHistoryCommand = value;
                OnPropertyChanged(Expr(v => LoadPriceHistoryCommand));
            }
        }
        private ICommand buyCommand;
        public ICommand BuyCommand
        {
            get => buyCommand;
            set
            {
                if (Equals(buyCommand, value))
                {
                    return;
                }
                buyCommand = value;
                OnPropertyChanged(Expr(v => BuyCommand));
            }
        }

        private ICommand sellCommand;
        public ICommand SellCommand
        {
            get => sellCommand;
            set
            {
                if (Equals(sellCommand, value))
                {
                    return;
                }
                sellCommand = value;
                OnPropertyChanged(Expr(v => SellCommand));
            }
        }

        private ICommand marketInfoCommand;
        public ICommand MarketInfoCommand
        {
            get => marketInfoCommand;
            set
            {
                if (Equals(marketInfoCommand, value))
                {
                    return;
                }
                marketInfoCommand = value;
                OnPropertyChanged(Expr(v => MarketInfoCommand));
            }
        }
        #endregion

        #region Fields

        private string marketId;
        private string marketName;
        private bool isSellDirectionSelected;
        private bool isBuyDirectionSelected;
        private decimal? sellPrice;
        private decimal? buyPrice;
        private decimal? mid;
        private int? decimalPlaces;
        private MvvmHelpers.ObservableRangeCollection<PriceHistoryItemViewModel> prices;
        private string executionProvider;
        private string chartUrl;
        /// <summary>
        /// Interval passed to the price-history query; it starts at one minute until the view
        /// changes it.
        /// </summary>
        private Interval selectedInterval = Interval.Minute;
        private bool isChartLoadError;
        /// <summary>
        /// Intervals offered for the chart, in the order shown, from one minute up to one day.
        /// </summary>
        private IList<Interval> availableIntervals = new List<Interval>
        {
            Interval.Minute,
            Interval.FiveMinutes,
            Interval.Hour,
            Interval.Day
        };
        #endregion

        #region Properties

        public string MarketId
        {
            get => marketId;

            set
            {
                // string.Equals treats two nulls as equal, so clearing an already-null id raises
                // no notification.
                if (string.Equals(marketId, value)) return;
                marketId = value;
                OnPropertyChanged(Expr(v => MarketId));
            }
        }

        public string MarketName
        {
            get => marketName;
            set
            {
                if (string.Equals(marketName, value))
                {
                    return;
                }
                marketName = value;
                OnPropertyChanged(Expr(v => MarketName));
            }
        }

        public bool IsSellDirectionSelected
        {
            get => isSellDirectionSelected;
            set
            {
                if (isSellDirectionSelected == value)
                {
                    return;
                }
                isSellDirectionSelected = value;
                OnPropertyChanged(Expr(v => IsSellDirectionSelected));
            }
        }

        public bool IsBuyDirectionSelected
        {
            get => isBuyDirectionSelected;
            set
            {
                if (isBuyDirectionSelected == value)
                {
                    return;
                }
                isBuyDirectionSelected = value;
                OnPropertyChanged(Expr(v => IsBuyDirectionSelected));
            }
        }

        public decimal? SellPrice
        {
            get => sellPrice;
            set
            {
                // Compares through the getter, which returns the same backing field, so boxed
                // decimal equality decides whether to notify.
                if (Equals(SellPrice, value))
                {
                    return;
                }
                sellPrice = value;
                OnPropertyChanged(Expr(v => SellPrice));
            }
        }

        public decimal? BuyPrice
        {
            get => buyPrice;
            set
            {
                if (Equals(BuyPrice, value))
                {
                    return;
                }
                buyPrice = value;
                OnPropertyChanged(Expr(v => BuyPrice));
            }
        }

        public decimal? Mid
        {
            get => mid;
            set
            {
                // IsPricingAvailable is derived from this value, so its notification is raised
                // here too; a price whose mid is null turns pricing availability off.
                if (mid == value)
                {
                    return;
                }
                mid = value;
                OnPropertyChanged(Expr(v => IsPricingAvailable));
                OnPropertyChanged(Expr(v => Mid));
            }
        }

        public int? DecimalPlaces
        {
            get => decimalPlaces;
            set
            {
                if (decimalPlaces == value)
                {
                    return;
                }
                decimalPlaces = value;
                OnPropertyChanged(Expr(v => DecimalPlaces));
            }
        }

        public MvvmHelpers.ObservableRangeCollection<PriceHistoryItemViewModel> Prices
        {
            get => prices;
            set
            {
                if (Equals(Prices, value))
                {
                    return;
                }
                prices = value;
                OnPropertyChanged(Expr(v => Prices));
            }
        }

        public string ExecutionProvider
        {
            get => executionProvider;
            set
            {
                if (executionProvider == value) return;
                executionProvider = value;
                OnPropertyChanged(Expr(v => ExecutionProvider));
            }
        }

        public string ChartUrl
        {
            get => chartUrl;
            set
            {
                if (chartUrl == value) return;
                chartUrl = value;
                OnPropertyChanged(Expr(v => ChartUrl));
            }
        }

        public Interval SelectedInterval
        {
            get => selectedInterval;
            set
            {
                if (selectedInterval == value) return;
                selectedInterval = value;
                OnPropertyChanged(Expr(v => SelectedInterval));
            }
        }

        public bool IsChartLoadError
        {
            get => isChartLoadError;
            set
            {
                if (isChartLoadError == value) return;
                isChartLoadError = value;
                OnPropertyChanged(Expr(v => IsChartLoadError));
            }
        }

        /// <summary>
        /// Pricing counts as available once any mid price has arrived from the stream; Init does
        /// not set Mid.
        /// </summary>
        public bool IsPricingAvailable => Mid.HasValue;

        public IList<Interval> AvailableIntervals
        {
            get => availableIntervals;
            private set
            {
                if (Equals(AvailableIntervals, value)) return;
                availableIntervals = value;
                OnPropertyChanged(Expr(v => AvailableIntervals));
            }
        }
        #endregion

        private readonly IAddRemoveMarketToWatchlistCommand addRemoveMarketToWatchlistCommand;
        private readonly IPriceStream priceStream;
        private readonly IMarketDetailQuery marketDetailQuery;
        private readonly IPriceHistoryQuery priceHistoryQuery;
        private readonly IDebugLogger debugLogger;
        /// <summary>
        /// Live price subscription, created only after the market detail has loaded, and disposed
        /// when the view disappears.
        /// </summary>
        private IDisposable priceSubscription;
        /// <summary>
        /// Single-shot market-detail subscription, replaced on each retry.
        /// </summary>
        private IDisposable marketSubscription;
        /// <summary>
        /// Id of the most recent streamed price, forwarded to the trade page with the prices it
        /// belongs to.
        /// </summary>
        private string priceId;
        private string fromGroupId;
        /// <summary>
        /// Stays false until the market detail arrives, so a trade opened before then is sent as an
        /// order.
        /// </summary>
        private bool isMarketOpen;

        /// <summary>
        /// Null until Init runs; NavigateToTradePage reads from it, so Init must come before any
        /// buy or sell.
        /// </summary>
        private NavParameter nav;

        public MarketViewModel(
            IMarketDetailQuery marketDetailQuery,
            IPriceStream priceStream,
            IAddRemoveMarketToWatchlistCommand addRemoveMarketToWatchlistCommand,
            IPriceHistoryQuery priceHistoryQuery,
            IDebugLogger debugLogger)
        {
            this.marketDetailQuery = marketDetailQuery;
            this.priceStream = priceStream;
            this.addRemoveMarketToWatchlistCommand = addRemoveMarketToWatchlistCommand;
            this.priceHistoryQuery = priceHistoryQuery;
            this.debugLogger = debugLogger;

            BuyCommand = new AsyncCommand(OnBuy);
            SellCommand = new AsyncCommand(OnSell);
            MarketInfoCommand = new AsyncCommand(OnMarketInfo);
            // Each action is wrapped as an async command. The handlers rely on IsBusy, not on the
            // command, to block overlapping runs.
            LoadPriceHistoryCommand = new AsyncCommand(OnLoadPriceHistoryCommand);
        }

        public void Init(NavParameter nav)
        {
            MarketId = nav.MarketId;
            fromGroupId = nav.GroupId;
            MarketName = nav.MarketName;
            // The non-nullable navigation prices become the initial nullable quotes; the stream
            // overwrites them later.
            SellPrice = nav.SellPrice;
            BuyPrice = nav.BuyPrice;
            ExecutionProvider = nav.ExecutionProvider;
            this.nav = nav;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Both direction flags are reset to true each time the view appears. OnBuy clears the
            // sell flag before leaving, and this step restores it on return.
            SubscribeToMarket();
            IsBuyDirectionSelected = true;
            IsSellDirectionSelected = true;
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            UnsubscribeMessages();
        }

        /// <summary>
        /// Triggered when user open the market - if market ID doesn't exist retry path
        /// </summary>
        private void SubscribeToMarket()
        {
            // Disposing the earlier subscription keeps a retry from leaving two market lookups
            // alive at once.
            marketSubscription?.Dispose();
            marketSubscription = marketDetailQuery
                .GetByExternalId(MarketId)
                .FirstAsync()
                .ObserveOn(System.Threading.SynchronizationContext.Current)
                .Subscribe(market =>
                {
                    isMarketOpen = market.IsOpen();
                }, async ex =>
                
                {
                    // The error handler is an async lambda. The user either retries, which
                    // restarts this method from scratch, or gives up, which closes the view.
                    var retry = await this.DisplayAlert(Resources.TradeCloseView_GetMarketAlert_Title,
                        Resources.TradeCloseView_GetMarketAlert_Message, Resources.AlertMessage_Retry, Resources.AlertMessage_Cancel);
                    if (retry)
                    {
                        SubscribeToMarket();
                    }
                    else
                    {
                        await this.Close();
                    }
                }, () =>
                {
                    // The completion callback starts prices only after the first market has been
                    // delivered. An error path never reaches it, so prices stay off until a retry
                    // succeeds.
                    SubscribeMessages();
                });
        }

        private async Task OnBuy()
        {
            // Guards against a second tap while a navigation is still running; finally clears the
            // flag even if navigation throws.
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            try
            {
                // Only the buy path clears the sell flag; OnSell leaves both flags as they are.
                IsSellDirectionSelected = false;
                await NavigateToTradePage(EnuTradeDirection.Buy);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task OnSell()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            try
            {
                await NavigateToTradePage(EnuTradeDirection.Sell);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task NavigateToTradePage(EnuTradeDirection tradeDirection)
        {
            // Uses the latest streamed prices and priceId, or the Init prices if none have arrived
            // yet. The copy and inverse details come straight from the stored navigation
            // parameter.
            var param = new MarketTradeNavParameter(MarketId, MarketTradePageType.Trade, BuyPrice, SellPrice, priceId,
                MarketName, false, tradeDirection, "")
            {
                IsOrder = !isMarketOpen,
                FromGroupId = fromGroupId,
                CopyTradeId = nav.CopySourceTradeId,
                CopiedExecutionProvider = nav.CopySourceExecutionProvider,
                InverseTradeId = nav.InverseSourceTradeId,
                InversedExecutionProvider = nav.InverseSourceExecutionProvider,
                SourceUserId = nav.SourceUserId
            };
            await this.Show<Trade.MarketTradeViewModel>(param);
        }

        private async Task OnMarketInfo()
        {
            // The busy check comes before the parameter is built, so a blocked tap does no work.
            if (IsBusy)
            {
                return;
            }

            var navParam = new MarketInfoViewModel.NavParameter
            {
                MarketId = MarketId,
                MarketName = MarketName
            };

            IsBusy = true;
            try
            {
                await this.Show<MarketInfoViewModel>(navParam);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void SubscribeMessages()
        {
            // Any earlier price subscription is released first, so a repeated call leaves only one
            // live subscription.
            priceSubscription?.Dispose();
            priceSubscription = priceStream
                .Subscribe(new[] { MarketId })
                .SubscribeOn(System.Reactive.Concurrency.Scheduler.Default)
                .SelectMany(m => m)
                .Where(arg => arg != null && arg.MarketId == MarketId)
                .ObserveOn(System.Threading.SynchronizationContext.Current)
                .Subscribe(price =>
                {
                    // Checked again because MarketId may change between the filter and this
                    // callback.
                    if (price == null || MarketId != price.MarketId) return;
                    
                    debugLogger.WriteLine($"MarketViewModel price received {price.MarketId} {price.Sell} {price.Buy}");
                    // Mid is set last, so its IsPricingAvailable notification fires after the buy,
                    // sell and decimal values are already current.
                    DecimalPlaces = price.DecimalPlaces;
                    priceId = price.PriceId;
                    BuyPrice = price.Buy;
                    SellPrice = price.Sell;
                    Mid = price.MidPrice;

                    // The chart is updated with the same tick after the quote properties are set.
                    UpdatePriceHistory(price);

                }, ex => { debugLogger.WriteLine("Price error " + ex.Message); });
        }

        private void UnsubscribeMessages()
        {
            // The local subscription is dropped first, then the stream is asked to stop sending
            // prices for this market.
            priceSubscription?.Dispose();
            priceSubscription = null;
            priceStream.Unsubscribe(new[] {MarketId})
                .ToObservable()
                .Subscribe(_ => { debugLogger.WriteLine($"Unsubscribed prices"); },
                    ex => { debugLogger.WriteLine("Unsubscribe error " + ex.Message); });
        }

        private async Task OnLoadPriceHistoryCommand()
        {
            try
            {
                // Clears any earlier error so a reload that succeeds hides the error state.
                IsChartLoadError = false;
                var ccprices = await priceHistoryQuery.Get(MarketId, SelectedInterval);
                // Each history point is mapped one-to-one into a chart item, keeping bar date, mid
                // and the four bar values.
                var converted = ccprices.Select(ph =>
                    new PriceHistoryItemViewModel()
                    {
                        BarDate = ph.BarDate,
                        Mid = ph.Mid,
                        Open = ph.Open,
                        High = ph.High,
                        Low = ph.Low,
                        Close = ph.Close
                    });
                // ToArray runs the projection once, before the new collection is built.
                var priceHistory = converted.ToArray();
                // A new collection replaces the old one rather than being filled in place, so
                // bindings receive one Prices change notification.
                Prices = new MvvmHelpers.ObservableRangeCollection<PriceHistoryItemViewModel>(priceHistory);
            }
            catch (Exception)
            {
                // Any failure, from the query or the mapping, only sets the error flag; the
                // previously loaded Prices stay in place.
                IsChartLoadError = true;
            }
        }

        /// <summary>
        /// Merges one streamed price into the chart by mid price. If no history has loaded, or it
        /// is empty, the tick is ignored.
        /// </summary>
        private void UpdatePriceHistory(PriceUpdateModel latestPrice)
        {
            // The newest bar is picked by BarDate rather than by position, so the collection order
            // does not have to match time order.
            var latestBar = prices?
                .OrderByDescending(p => p.BarDate)
                .FirstOrDefault();
            if (latestBar != null)
            {
                // A tick more than one minute after the newest bar starts a new bar. For example,
                // a bar at 10:00 and a tick at 10:01:30 give 10:01 < 10:01:30, so a bar dated
                // 10:01:30 is added. A tick at 10:00:45 updates the 10:00 bar instead.
                if (latestBar.BarDate.AddMinutes(1) < latestPrice.Timestamp)
                {
                    // The new bar is stamped with the tick's own time and opens with open, high,
                    // low, close and mid all equal to the tick's mid.
                    prices.Add(new PriceHistoryItemViewModel()
                    {
                        BarDate = latestPrice.Timestamp,
                        High = latestPrice.MidPrice,
                        Low = latestPrice.MidPrice,
                        Mid = latestPrice.MidPrice,
                        Open = latestPrice.MidPrice,
                        Close = latestPrice.MidPrice
                    });
                }
                else
                {
                    // The bar is removed and re-added around the edits so the collection raises
                    // change events and the chart redraws the changed bar. As a result, the bar
                    // ends up last in the collection.
                    prices.Remove(latestBar);
                    // High and low widen to include the tick. For example, a 1.20–1.25 bar
                    // receiving 1.27 becomes 1.20–1.27, with close and mid set to 1.27.
                    latestBar.High = Math.Max(latestBar.High, latestPrice.MidPrice);
                    latestBar.Low = Math.Min(latestBar.Low, latestPrice.MidPrice);
                    latestBar.Close = latestPrice.MidPrice;
                    latestBar.Mid = latestPrice.MidPrice;

                    prices.Add(latestBar);
                }
            }
        }
    }
}
