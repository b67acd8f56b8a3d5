/*
 * Drives a market's chart screen. Init seeds the market id and opening prices. OnViewAppearing
 * fetches the market's details once to set IsMarketOpen, and only after that fetch completes does
 * it subscribe to live prices for the same market. Each price tick updates the buy, sell and mid
 * prices and extends the newest bar of Prices, which LoadPriceHistoryCommand fills from the
 * history query for SelectedInterval. OnViewDisappearing drops both subscriptions and asks the
 * price stream to unsubscribe; MarketId is read at every step, so Init must run before the view
 * appears.
 */
using MvvmHelpers;
using MvvmHelpers.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.Extensions;
using Obberio.Domain.Queries;
using Obberio.Domain.Streaming;
using Obberio.Infrastructure.Logging;
using Obberio.UI.Core.Resx;
using System;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Obberio.UI.Core.Views.Trade
{
    public class MarketChartViewModel : BaseViewModel
    {
        /// <summary>
        /// Values handed over by the navigating page, which Init copies onto the bindable
        /// properties; its prices are non-nullable, so Init always leaves SellPrice and BuyPrice
        /// with a value.
        /// </summary>
        public class NavParameter
        {
            #region [ Public Properties ]

            public string MarketId { get; set; }

            public decimal SellPrice { get; set; }

            public decimal BuyPrice { get; set; }

            public string ExecutionProvider { get; set; }
            #endregion [ Public Properties ]
        }

        private string _marketId;
        /// <summary>
        /// Compared ordinally, so a change of letter case counts as a new id; it keys the market
        /// query, the price subscription and filter, and the history query.
        /// </summary>
        public string MarketId
        {
            get => _marketId;
            set
            {
                if (System.String.Equals(_marketId, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                _marketId = value;
                OnPropertyChanged(nameof(MarketId));
            }
        }
        private ICommand _loadPriceHistoryCommand;
        public ICommand LoadPriceHistoryCommand
        {
            get => _loadPriceHistoryCommand;
            set
            {
                if (System.Object.Equals(_loadPriceHistoryCommand, value))
                {
                    return;
                }
                _loadPriceHistoryCommand = value;
                OnPropertyChanged(nameof(LoadPriceHistoryCommand));
            }
        }
        private decimal? _sellPrice;
        public decimal? SellPrice
        {
            get => _sellPrice;
            set
            {
                // Nullable.Equals treats two nulls as equal and a null and a value as different,
                // so only a real change raises PropertyChanged.
                if (System.Nullable.Equals(SellPrice, value))
                {
                    return;
                }
                _sellPrice = value;
                OnPropertyChanged(nameof(SellPrice));
            }
        }
        private decimal? _buyPrice;
        public decimal? BuyPrice
        {
            get => _buyPrice;
            set
            {
                if (System.Nullable.Equals(BuyPrice, value))
                {
                    return;
                }
                _buyPrice = value;
                OnPropertyChanged(nameof(BuyPrice));
            }
        }
        private decimal? _mid;
        public decimal? Mid
        {
            get => _mid;
            set
            {
                if (System.Nullable.Equals(Mid, value))
                {
                    return;
                }
                _mid = value;
                // IsPricingAvailable is derived from Mid, so it has to be notified here or
                // bindings to it would keep their first value.
                OnPropertyChanged(nameof(IsPricingAvailable));
                OnPropertyChanged(nameof(Mid));
            }
        }
        private int? _decimalPlaces;
        public int? DecimalPlaces
        {
            get => _decimalPlaces;
            set
            {
                if (System.Nullable.Equals(DecimalPlaces, value))
                {
                    return;
                }
                _decimalPlaces = value;
                OnPropertyChanged(nameof(DecimalPlaces));
            }
        }
        private ObservableRangeCollection<PriceHistoryItemViewModel> _prices;
        /// <summary>
        /// Starts null; OnLoadPriceHistoryCommand replaces it whole and UpdatePriceHistory edits
        /// its newest bar in place.
        /// </summary>
        public ObservableRangeCollection<PriceHistoryItemViewModel> Prices
        {
            get => _prices;
            set
            {
                if (System.Object.Equals(Prices, value))
                {
                    return;
                }
                _prices = value;
                OnPropertyChanged(nameof(Prices));
            }
        }
        private string _executionProvider;
        public string ExecutionProvider
        {
            get => _executionProvider;
            set
            {
                if (System.String.Equals(_executionProvider, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                _executionProvider = value;
                OnPropertyChanged(nameof(ExecutionProvider));
            }
        }
        /// <summary>
        /// Defaults to one minute. The setter does not refetch history; OnLoadPriceHistoryCommand
        /// reads it on each run, and GetNextPeriod reads it to decide when a tick opens a new bar.
        /// </summary>
        private Interval _selectedInterval = Interval._1_MINUTE;
        public Interval SelectedInterval
        {
            get => _selectedInterval;
            set
            {
                if (_selectedInterval == value)
                {
                    return;
                }
                _selectedInterval = value;
                OnPropertyChanged(nameof(SelectedInterval));
            }
        }
        private bool _isError;
        public bool IsError
        {
            get => _isError;
            set
            {
                if (_isError == value)
                {
                    return;
                }
                _isError = value;
                OnPropertyChanged(nameof(IsError));
            }
        }

        /// <summary>
        /// Init never sets Mid, so this stays false until the first price tick arrives.
        /// </summary>
        public bool IsPricingAvailable => Mid.HasValue;


        private bool _isMarketOpen;
        public bool IsMarketOpen
        {
            get => _isMarketOpen;
            set
            {
                if (_isMarketOpen == value)
                {
                    return;
                }
                _isMarketOpen = value;
                OnPropertyChanged(nameof(IsMarketOpen));
            }
        }


        /// <summary>
        /// The same four intervals GetNextPeriod can turn into a bar length; any other selected
        /// Interval makes live bar updates throw.
        /// </summary>
        private System.Collections.Generic.IList<Interval> _availableIntervals = new System.Collections.Generic.List<Interval>
        {
            Interval._1_MINUTE,
            Interval._5_MINUTES,
            Interval._60_MINUTES,
            Interval._1_DAY
        };
        public System.Collections.Generic.IList<Interval> AvailableIntervals
        {
            get => _availableIntervals;
            private set
            {
                if (System.Object.Equals(AvailableIntervals, value))
                {
                    return;
                }
                _availableIntervals = value;
                OnPropertyChanged(nameof(AvailableIntervals));
            }
        }


        private readonly IPriceStream priceStream;
        private readonly IMarketDetailQuery marketDetailQuery;
        private readonly IPriceHistoryQuery priceHistoryQuery;
        private readonly IDebugLogger debugLogger;
        /// <summary>
        /// Each re-subscribe disposes the previous subscription before assigning the new one, so at
        /// most one of each is live per view model.
        /// </summary>
        private IDisposable priceSubscription;
        private IDisposable marketSubscription;
        private NavParameter nav;

        public MarketChartViewModel(IMarketDetailQuery marketDetailQuery, IPriceStream priceStream, IPriceHistoryQuery priceHistoryQuery, IDebugLogger debugLogger)
        {
            this.marketDetailQuery = marketDetailQuery;
            this.priceStream = priceStream;
            this.priceHistoryQuery = priceHistoryQuery;
            this.debugLogger = debugLogger;
            // AsyncCommand awaits OnLoadPriceHistoryCommand, which catches its own errors and
            // reports them through IsError.
            LoadPriceHistoryCommand = new AsyncCommand(OnLoadPriceHistoryCommand);
        }

        /// <summary>
        /// Must run before OnViewAppearing, because SubscribeToMarket and SubscribeMessages read
        /// MarketId when they start.
        /// </summary>
        public void Init(NavParameter nav)
        {
            MarketId = nav.MarketId;
            SellPrice = nav.SellPrice;
            BuyPrice = nav.BuyPrice;
            ExecutionProvider = nav.ExecutionProvider;
            this.nav = nav;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            SubscribeToMarket();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            // Disposing the market subscription first stops a pending fetch from completing later
            // and starting a price subscription after the view has gone.
            marketSubscription?.Dispose();
            marketSubscription = null;
            UnsubscribeMessages();
        }

        private void SubscribeToMarket()
        {
            marketSubscription?.Dispose();

            // FirstAsync takes the first market and then completes, which triggers
            // SubscribeMessages; if the query ends without a market, FirstAsync errors instead.
            // ObserveOn captures the synchronization context current at call time, so handlers run
            // on the UI context when this is called from it.
            marketSubscription = marketDetailQuery
                    .GetByExternalId(MarketId)
                    .SubscribeOn(Scheduler.Default)
                    .FirstAsync()
                    .ObserveOn(System.Threading.SynchronizationContext.Current)
                    .Subscribe(
                        market =>
                        {
                            IsMarketOpen = market.IsOpen();
                        },
                        async ex =>
                        {
                            // show retry dialog
                            var retry = await this.DisplayAlert(
                                Resources.TradeCloseView_GetMarketAlert_Title, 
                                Resources.TradeCloseView_GetMarketAlert_Message, 
                                Resources.AlertMessage_Retry,
                                Resources.AlertMessage_Cancel);
                            // Retry reruns the whole fetch, which disposes this subscription
                            // first; cancel closes the screen with Close(true).
                            if (retry)
                            {
                                SubscribeToMarket();
                            }
                            else
                            {
                                await this.Close(true);
                            }
                        },
                        () =>
                        {
                            // Prices are subscribed only after the market lookup completes, so a
                            // failed lookup never starts the price stream.
                            SubscribeMessages();
                        });
        }

        private void SubscribeMessages()
        {
            priceSubscription?.Dispose();

            // The stream yields batches of updates: SelectMany flattens them and Where keeps only
            // those for this market.
            priceSubscription = priceStream
                    .Subscribe(new[] { MarketId })
                    .SubscribeOn(Scheduler.Default)
                    .SelectMany(m => m)
                    .Where((arg) => (arg?.MarketId == MarketId))
                    .ObserveOn(System.Threading.SynchronizationContext.Current)
                    .Subscribe(
                        price =>
                        {
                            // Second guard after the hop to the UI context: drops null updates and
                            // any whose market no longer matches MarketId when handled.
                            if (price == null || MarketId != price.MarketId)
                            {
                                return;
                            }
                            debugLogger.WriteLine($"{nameof(MarketViewModel)} price received {price.MarketId} {price.Sell} {price.Buy}");
                            DecimalPlaces = price.DecimalPlaces;
                            BuyPrice = price.Buy;
                            SellPrice = price.Sell;
                            Mid = price.MidPrice;

                            UpdatePriceHistory(price);
                        },
                        ex =>
                        {
                            debugLogger.WriteLine("Price error " + ex.Message);
                        });
        }

        private void UnsubscribeMessages()
        {
            // Disposing the local subscription first stops further ticks reaching the handlers
            // before the stream is told to unsubscribe.
            priceSubscription?.Dispose();
            priceSubscription = null;

            // Unsubscribe returns a task that is wrapped as an observable only to log its outcome;
            // nothing waits for it.
            priceStream
                .Unsubscribe(new[] { MarketId })
                .ToObservable()
                .Subscribe(
                    _ =>
                    {
                        debugLogger.WriteLine($"Unsubscribed prices");
                    },
                    ex =>
                    {
                        debugLogger.WriteLine("Unsubscribe prices error " + ex.Message);
                    });
        }

        private async Task OnLoadPriceHistoryCommand()
        {
            try
            {
                // Cleared at the start of each run so a retry hides the previous error while
                // loading.
                IsError = false;
                var prices = (await priceHistoryQuery.Get(MarketId, SelectedInterval)).Select(
                    ph => new PriceHistoryItemViewModel
                    {
                        BarDate = ph.BarDate,
                        Mid = ph.Mid,
                        Open = ph.Open,
                        High = ph.High,
                        Low = ph.Low,
                        Close = ph.Close
                    }).ToArray();

                // Replacing the whole collection raises one PropertyChanged for Prices rather than
                // an add notification per bar.
                Prices = new ObservableRangeCollection<PriceHistoryItemViewModel>(prices);
            }
            catch
            {
                // Any exception from the query or the mapping lands here; Prices keeps its
                // previous value.
                IsError = true;
            }

        }

        private void UpdatePriceHistory(PriceUpdateModel latestPrice)
        {
            // The newest bar is found by BarDate rather than position, because edited bars are
            // re-added at the end. If Prices is null or empty nothing happens, so live ticks only
            // extend history that has already loaded.
            var table = Prices?.OrderByDescending(p => p.BarDate)?.FirstOrDefault();
            if (table != null)
            {
                // A new bar opens only when the tick is strictly later than the newest bar's start
                // plus one interval. With one minute: bar at 10:00 and tick at 10:01:30 gives
                // 10:01 < 10:01:30, a new bar; a tick at exactly 10:01:00 updates the 10:00 bar.
                bool isNewBar = table.BarDate.Add(GetNextPeriod()) < latestPrice.Timestamp;
                // The new bar starts at the tick's own timestamp, not a rounded interval boundary,
                // and all its prices equal the tick's mid.
                if (isNewBar)
                {
                    // build new bar
                    Prices.Add(new PriceHistoryItemViewModel
                    {
                        BarDate = latestPrice.Timestamp,
                        High = latestPrice.MidPrice,
                        Low = latestPrice.MidPrice,
                        Mid = latestPrice.MidPrice,
                        Open = latestPrice.MidPrice,
                        Close = latestPrice.MidPrice,
                    });
                }
                else
                {
                    // build the table bar
                    Prices.Remove(table); // remove the bar
                    // Removing and re-adding makes the collection raise change notifications for
                    // the edited bar. Open is kept, High and Low widen to the tick, Close and Mid
                    // take its mid: High 1.20, Low 1.10 and tick 1.25 give High 1.25, Low 1.10.
                    table.High = Math.Max(table.High, latestPrice.MidPrice);
                    table.Low = Math.Min(table.Low, latestPrice.MidPrice);
                    table.Close = latestPrice.MidPrice;
                    table.Mid = latestPrice.MidPrice;
                    Prices.Add(table);
                }
            }
        }

        /// <summary>
        /// Bar length for UpdatePriceHistory; the cases match AvailableIntervals, and any other
        /// value throws NotSupportedException inside the price tick handler.
        /// </summary>
        private TimeSpan GetNextPeriod()
        {
            switch (SelectedInterval)
            {
                case Interval._1_MINUTE:
                    return TimeSpan.FromMinutes(1);
                case Interval._5_MINUTES:
                    return TimeSpan.FromMinutes(5);
                case Interval._60_MINUTES:
                    return TimeSpan.FromHours(1);
                case Interval._1_DAY:
                    return TimeSpan.FromDays(1);
                default:
                    throw new NotSupportedException("Interval not supported");
            }
        }
    }
}
