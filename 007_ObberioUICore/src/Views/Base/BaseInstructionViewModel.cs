using System;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.Streaming;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Base
{
    /// <summary>
    /// Base of the screens that edit a trade or an order: the market and its live prices, the
    /// direction, the stop and limit entries with their distances and estimates, and the edit
    /// command. The price panel binds to the prices and direction; the details bind to the rest.
    /// </summary>
    public abstract class BaseInstructionViewModel : BaseBottomButtonViewModel
    {
        private readonly IPriceStream priceStream;
        private IDisposable priceSubscription;
        private string marketId;
        private string marketName;
        private string priceId;
        private string currencyCode;
        private string executionAccountId;
        private decimal? buyPrice;
        private decimal? sellPrice;
        private decimal? price;
        private decimal? betPer;
        private decimal? quantityConversionFactor;
        private decimal? originalQuantity;
        private int decimalPlaces;
        private ProductType productType;
        private EnuTradeDirection tradeDirection;
        private bool isOrder;
        private bool isBuyDirectionSelected;
        private bool isSellDirectionSelected;
        private bool editCommandIsBusy;
        private decimal? stopValue;
        private decimal? limitValue;
        private decimal? stopPointsAway;
        private decimal? limitPointsAway;
        private decimal? stopLoss;
        private decimal? limitProfit;

        protected BaseInstructionViewModel(IPriceStream priceStream)
        {
            this.priceStream = priceStream;
            EditCommand = new Command(async () => await OnEdit(), () => !EditCommandIsBusy);
        }

        public ICommand EditCommand { get; }

        public string MarketId { get => marketId; set => SetProperty(ref marketId, value); }

        public string MarketName { get => marketName; set => SetProperty(ref marketName, value); }

        public string PriceId { get => priceId; set => SetProperty(ref priceId, value); }

        public string CurrencyCode { get => currencyCode; set => SetProperty(ref currencyCode, value); }

        public string ExecutionAccountId { get => executionAccountId; set => SetProperty(ref executionAccountId, value); }

        public decimal? BuyPrice { get => buyPrice; set => SetProperty(ref buyPrice, value, OnLevelsChanged); }

        public decimal? SellPrice { get => sellPrice; set => SetProperty(ref sellPrice, value, OnLevelsChanged); }

        /// <summary>
        /// The price the stop and limit are measured against: the closing price of a trade, the
        /// order price of an order.
        /// </summary>
        public decimal? Price { get => price; set => SetProperty(ref price, value, OnLevelsChanged); }

        public decimal? BetPer { get => betPer; set => SetProperty(ref betPer, value); }

        public decimal? QuantityConversionFactor { get => quantityConversionFactor; set => SetProperty(ref quantityConversionFactor, value); }

        /// <summary>
        /// The quantity as loaded, before any edit.
        /// </summary>
        public decimal? OriginalQuantity { get => originalQuantity; set => SetProperty(ref originalQuantity, value); }

        public int DecimalPlaces { get => decimalPlaces; set => SetProperty(ref decimalPlaces, value); }

        public ProductType ProductType { get => productType; set => SetProperty(ref productType, value); }

        public EnuTradeDirection TradeDirection { get => tradeDirection; set => SetProperty(ref tradeDirection, value); }

        public bool IsOrder { get => isOrder; set => SetProperty(ref isOrder, value); }

        public bool IsBuyDirectionSelected { get => isBuyDirectionSelected; set => SetProperty(ref isBuyDirectionSelected, value, OnLevelsChanged); }

        public bool IsSellDirectionSelected { get => isSellDirectionSelected; set => SetProperty(ref isSellDirectionSelected, value, OnLevelsChanged); }

        public bool EditCommandIsBusy
        {
            get => editCommandIsBusy;
            set => SetProperty(ref editCommandIsBusy, value, () => ((Command)EditCommand).ChangeCanExecute());
        }

        /// <summary>
        /// The stop price entered; null for no stop.
        /// </summary>
        public decimal? StopValue
        {
            get => stopValue;
            set => SetProperty(ref stopValue, value, () => { CalculateStopEst(); OnLevelsChanged(); });
        }

        /// <summary>
        /// The limit price entered; null for no limit.
        /// </summary>
        public decimal? LimitValue
        {
            get => limitValue;
            set => SetProperty(ref limitValue, value, () => { CalculateLimitEst(); OnLevelsChanged(); });
        }

        public decimal? StopPointsAway { get => stopPointsAway; set => SetProperty(ref stopPointsAway, value); }

        public decimal? LimitPointsAway { get => limitPointsAway; set => SetProperty(ref limitPointsAway, value); }

        /// <summary>
        /// The loss if the stop is hit.
        /// </summary>
        public decimal? StopLoss { get => stopLoss; set => SetProperty(ref stopLoss, value); }

        /// <summary>
        /// The profit if the limit is hit.
        /// </summary>
        public decimal? LimitProfit { get => limitProfit; set => SetProperty(ref limitProfit, value); }

        /// <summary>
        /// No stop, or no price to judge it by, is valid. An order's stop sits at or beyond its
        /// order price on the losing side; a trade's at or beyond the price it would close at.
        /// </summary>
        public bool IsStopValid
        {
            get
            {
                if (StopValue == null || Price == null || SellPrice == null || BuyPrice == null)
                    return true;

                if (IsOrder)
                    return IsBuyDirectionSelected ? StopValue <= Price : StopValue >= Price;

                return IsBuyDirectionSelected ? StopValue <= SellPrice : StopValue >= BuyPrice;
            }
        }

        /// <summary>
        /// The mirror of the stop rule, on the winning side.
        /// </summary>
        public bool IsLimitValid
        {
            get
            {
                if (LimitValue == null || Price == null || SellPrice == null || BuyPrice == null)
                    return true;

                if (IsOrder)
                    return IsBuyDirectionSelected ? LimitValue >= Price : LimitValue <= Price;

                return IsBuyDirectionSelected ? LimitValue >= SellPrice : LimitValue <= BuyPrice;
            }
        }

        public abstract Task OnEdit();

        /// <summary>
        /// A price of the market; ticks of other markets on the stream are passed on too.
        /// </summary>
        public abstract void OnPriceReceived(PriceUpdateModel priceUpdateMessage);

        public abstract void CalculateStopEst();

        public abstract void CalculateLimitEst();

        /// <summary>
        /// Brings the stop's distance and estimate up to date with the latest price.
        /// </summary>
        public void ShowStopEst() => CalculateStopEst();

        /// <summary>
        /// Brings the limit's distance and estimate up to date with the latest price.
        /// </summary>
        public void ShowLimitEst() => CalculateLimitEst();

        /// <summary>
        /// Streams the market's prices into OnPriceReceived until the screen goes.
        /// </summary>
        protected void SubscribeMessages()
        {
            priceSubscription?.Dispose();
            priceSubscription = priceStream.Subscribe(new[] { MarketId })
                .SubscribeOn(Scheduler.Default)
                .SelectMany(prices => prices)
                .Where(p => p != null)
                .ObserveOn(SynchronizationContext.Current ?? new SynchronizationContext())
                .Subscribe(OnPriceReceived, _ => { });
        }

        /// <summary>
        /// Prices stream while the screen shows: from its appearing to its disappearing.
        /// </summary>
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            if (!string.IsNullOrEmpty(MarketId))
            {
                SubscribeMessages();
            }
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            if (priceSubscription != null)
            {
                priceSubscription.Dispose();
                priceSubscription = null;
                priceStream.Unsubscribe(new[] { MarketId });
            }
        }

        private void OnLevelsChanged()
        {
            OnPropertyChanged(nameof(IsStopValid));
            OnPropertyChanged(nameof(IsLimitValid));
        }
    }
}
