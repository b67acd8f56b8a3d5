using System;
using System.Linq;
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
    /// stop and limit values, and the edit command that runs OnEdit.
    /// </summary>
    public abstract class BaseInstructionViewModel : BaseViewModel
    {
        private readonly IPriceStream priceStream;
        private IDisposable priceSubscription;

        private string marketId;
        private string marketName;
        private string currencyCode;
        private ProductType productType;
        private EnuTradeDirection tradeDirection;
        private decimal? betPer;
        private decimal? quantityConversionFactor;
        private decimal? buyPrice;
        private decimal? sellPrice;
        private decimal? stopValue;
        private decimal? limitValue;
        private bool editCommandIsBusy;
        private bool isOrder;
        private bool isBuyDirectionSelected;
        private bool isSellDirectionSelected;
        private int? decimalPlaces;
        private string priceId;
        private decimal? price;
        private string executionAccountId;
        private decimal? originalQuantity;
        private decimal? stopPointsAway;
        private decimal? limitPointsAway;
        private decimal? stopLoss;
        private decimal? limitProfit;
        private string bottomButtonText;

        protected BaseInstructionViewModel(IPriceStream priceStream)
        {
            this.priceStream = priceStream;
            EditCommand = new Command(async () => await OnEdit());
        }

        public ICommand EditCommand { get; }

        public bool EditCommandIsBusy
        {
            get => editCommandIsBusy;
            set => SetProperty(ref editCommandIsBusy, value);
        }

        public string MarketId
        {
            get => marketId;
            set => SetProperty(ref marketId, value);
        }

        public string MarketName
        {
            get => marketName;
            set => SetProperty(ref marketName, value);
        }

        public string CurrencyCode
        {
            get => currencyCode;
            set => SetProperty(ref currencyCode, value);
        }

        public ProductType ProductType
        {
            get => productType;
            set => SetProperty(ref productType, value);
        }

        public EnuTradeDirection TradeDirection
        {
            get => tradeDirection;
            set => SetProperty(ref tradeDirection, value);
        }

        public decimal? BetPer
        {
            get => betPer;
            set => SetProperty(ref betPer, value);
        }

        public decimal? QuantityConversionFactor
        {
            get => quantityConversionFactor;
            set => SetProperty(ref quantityConversionFactor, value);
        }

        public decimal? BuyPrice
        {
            get => buyPrice;
            set => SetProperty(ref buyPrice, value);
        }

        public decimal? SellPrice
        {
            get => sellPrice;
            set => SetProperty(ref sellPrice, value);
        }

        /// <summary>
        /// Setting it recalculates the stop estimate.
        /// </summary>
        public decimal? StopValue
        {
            get => stopValue;
            set => SetProperty(ref stopValue, value, CalculateStopEst);
        }

        /// <summary>
        /// Setting it recalculates the limit estimate.
        /// </summary>
        public decimal? LimitValue
        {
            get => limitValue;
            set => SetProperty(ref limitValue, value, CalculateLimitEst);
        }

        /// <summary>
        /// Whether the instruction is an order, whose stop and limit are judged against its own
        /// price (Price) rather than the live prices.
        /// </summary>
        public bool IsOrder
        {
            get => isOrder;
            set => SetProperty(ref isOrder, value);
        }

        public bool IsBuyDirectionSelected
        {
            get => isBuyDirectionSelected;
            set => SetProperty(ref isBuyDirectionSelected, value);
        }

        public bool IsSellDirectionSelected
        {
            get => isSellDirectionSelected;
            set => SetProperty(ref isSellDirectionSelected, value);
        }

        public int? DecimalPlaces
        {
            get => decimalPlaces;
            set => SetProperty(ref decimalPlaces, value);
        }

        /// <summary>
        /// The id of the latest quote, sent with the instruction.
        /// </summary>
        public string PriceId
        {
            get => priceId;
            set => SetProperty(ref priceId, value);
        }

        /// <summary>
        /// The price the stop and limit are measured from: the order's price, or the closing price
        /// of a trade.
        /// </summary>
        public decimal? Price
        {
            get => price;
            set => SetProperty(ref price, value);
        }

        public string ExecutionAccountId
        {
            get => executionAccountId;
            set => SetProperty(ref executionAccountId, value);
        }

        public decimal? OriginalQuantity
        {
            get => originalQuantity;
            set => SetProperty(ref originalQuantity, value);
        }

        public decimal? StopPointsAway
        {
            get => stopPointsAway;
            set => SetProperty(ref stopPointsAway, value);
        }

        public decimal? LimitPointsAway
        {
            get => limitPointsAway;
            set => SetProperty(ref limitPointsAway, value);
        }

        /// <summary>
        /// The estimated loss when the stop is hit.
        /// </summary>
        public decimal? StopLoss
        {
            get => stopLoss;
            set => SetProperty(ref stopLoss, value);
        }

        /// <summary>
        /// The estimated profit when the limit is hit.
        /// </summary>
        public decimal? LimitProfit
        {
            get => limitProfit;
            set => SetProperty(ref limitProfit, value);
        }

        public string BottomButtonText
        {
            get => bottomButtonText;
            set => SetProperty(ref bottomButtonText, value);
        }

        /// <summary>
        /// A stop must lie on the losing side: at or below the sell price for a buy, at or above
        /// the buy price for a sell (for an order, its own price). Without a stop or prices there
        /// is nothing to judge.
        /// </summary>
        public bool IsStopValid
        {
            get
            {
                if (StopValue is null || Price is null || SellPrice is null || BuyPrice is null)
                {
                    return true;
                }

                if (IsOrder)
                {
                    return IsBuyDirectionSelected ? StopValue <= Price : StopValue >= Price;
                }

                return IsBuyDirectionSelected ? StopValue <= SellPrice : StopValue >= BuyPrice;
            }
        }

        /// <summary>
        /// The mirror of IsStopValid: a limit lies on the winning side.
        /// </summary>
        public bool IsLimitValid
        {
            get
            {
                if (LimitValue is null || Price is null || SellPrice is null || BuyPrice is null)
                {
                    return true;
                }

                if (IsOrder)
                {
                    return IsBuyDirectionSelected ? LimitValue >= Price : LimitValue <= Price;
                }

                return IsBuyDirectionSelected ? LimitValue >= SellPrice : LimitValue <= BuyPrice;
            }
        }

        /// <summary>
        /// Sends the instruction.
        /// </summary>
        public abstract Task OnEdit();

        public abstract void CalculateStopEst();

        public abstract void CalculateLimitEst();

        /// <summary>
        /// Takes a quote of the shared price stream; quotes of other markets are for the
        /// subclass to skip.
        /// </summary>
        public abstract void OnPriceReceived(PriceUpdateModel priceUpdateMessage);

        /// <summary>
        /// Recalculates the stop estimate for new prices.
        /// </summary>
        protected void ShowStopEst() => CalculateStopEst();

        /// <summary>
        /// Recalculates the limit estimate for new prices.
        /// </summary>
        protected void ShowLimitEst() => CalculateLimitEst();

        /// <summary>
        /// Starts the quotes of the market; a previous subscription is dropped first.
        /// </summary>
        protected void SubscribeMessages()
        {
            priceSubscription?.Dispose();
            priceSubscription = priceStream.Subscribe(new[] { MarketId })
                .SelectMany(updates => updates)
                .Where(update => update != null)
                .ObserveOn(SynchronizationContext.Current ?? new SynchronizationContext())
                .Subscribe(OnPriceReceived);
        }

        /// <summary>
        /// Quotes flow while the page is shown.
        /// </summary>
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            SubscribeMessages();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            priceSubscription?.Dispose();
            priceSubscription = null;
        }
    }
}
