/*
 * Backs a screen that shows one pending order and lets the user cancel it. Init copies a
 * NavigationParameter into bindable properties whose setters skip unchanged values and also raise
 * change notices for derived values such as StopPointsAway and LimitPointsAway. While the view is
 * shown, a price stream subscription keeps MarketPrice current for the order's market, and it is
 * torn down when the view disappears. CancelOrderCommand runs OnCancelOrder, which asks for
 * confirmation, sends a CancelOrderRequest through the injected instruction command, and reports
 * the outcome with alerts before closing on success.
 */
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.RequestAndResponse;
using Obberio.Domain.Streaming;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Extensions;
using Obberio.UI.Core.Resx;
using System;
using System.Globalization;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Order
{
    public class CancelOrderViewModel : BaseViewModel
    {
        private string _OrderId;
        private string _MarketId;
        private string _MarketName;
        private decimal? _OrderPrice;
        private decimal _Quantity;
        private string _Stop;
        private decimal? _StopValue;
        private string _Limit;
        private decimal? _LimitValue;
        private EnuTradeDirection _TradeDirection;
        private Decimal? _BetPer;
        private MarketPriceSummaryViewModel _MarketPrice;

        private readonly IPriceStream priceStream;
        /// <summary>
        /// Sends the cancel request and returns the resulting instruction; ProcessCancelOrder
        /// treats a null result as a case separate from a rejection.
        /// </summary>
        private readonly IInstructionCommand<OrderCancelledInstruction, CancelOrderRequest> cancelOrderInstructionCommand;

        /// <summary>
        /// Live only between SubscribeMessages and UnsubscribeMessages; null before the first
        /// appearance and after each teardown.
        /// </summary>
        private IDisposable priceUpdateSubscription;

        public CancelOrderViewModel(IPriceStream priceStream,
                                IInstructionCommand<OrderCancelledInstruction, CancelOrderRequest> cancelOrderInstructionCommand)
        {
            this.priceStream = priceStream;
            this.cancelOrderInstructionCommand = cancelOrderInstructionCommand;
            // The async lambda is fire-and-forget for the command, and OnCancelOrder catches
            // exceptions inside its try block, so those failures surface as an alert rather than
            // escaping the command.
            CancelOrderCommand = new Command(async () => await OnCancelOrder());
        }

        public ICommand CancelOrderCommand { get; }

        public string OrderId
        {
            get => _OrderId;
            set
            {
                // Ordinal comparison means a value differing only in case still counts as a change
                // and raises the notice.
                if (string.Equals(_OrderId, value, StringComparison.Ordinal))
                    return;

                _OrderId = value;
                OnPropertyChanged(nameof(OrderId));
            }
        }

        public string MarketId
        {
            get => _MarketId;
            set
            {
                if (string.Equals(_MarketId, value, StringComparison.Ordinal))
                    return;

                _MarketId = value;
                OnPropertyChanged(nameof(MarketId));
            }
        }

        public string MarketName
        {
            get => _MarketName;
            set
            {
                if (string.Equals(_MarketName, value, StringComparison.Ordinal))
                    return;

                _MarketName = value;
                OnPropertyChanged(nameof(MarketName));
            }
        }

        public decimal? OrderPrice
        {
            get => _OrderPrice;
            set
            {
                if (Nullable.Equals(OrderPrice, value))
                    return;

                _OrderPrice = value;
                // Both points-away values depend on the entry price, so their notices go out
                // alongside OrderPrice's own.
                OnPropertyChanged(nameof(StopPointsAway));
                OnPropertyChanged(nameof(LimitPointsAway));
                OnPropertyChanged(nameof(OrderPrice));
            }
        }

        public decimal Quantity
        {
            get => _Quantity;
            set
            {
                // Equals boxes both decimals and compares by value, so changing 1.0 to 1.00 counts
                // as equal and raises nothing.
                if (Equals(_Quantity, value))
                    return;

                _Quantity = value;
                // QuantityDisplay reads through to Quantity, so its binding must be told as well.
                OnPropertyChanged(nameof(QuantityDisplay));
                OnPropertyChanged(nameof(Quantity));
            }
        }

        public string Stop
        {
            get => _Stop;
            set
            {
                if (string.Equals(_Stop, value, StringComparison.Ordinal))
                    return;

                _Stop = value;
                OnPropertyChanged(nameof(Stop));
            }
        }

        public decimal? StopValue
        {
            get => _StopValue;
            set
            {
                if (Nullable.Equals(StopValue, value))
                    return;

                _StopValue = value;
                OnPropertyChanged(nameof(StopPointsAway));
                OnPropertyChanged(nameof(StopValue));
            }
        }

        public string Limit
        {
            get => _Limit;
            set
            {
                if (string.Equals(_Limit, value, StringComparison.Ordinal))
                    return;

                _Limit = value;
                OnPropertyChanged(nameof(Limit));
            }
        }

        public decimal? LimitValue
        {
            get => _LimitValue;
            set
            {
                if (Nullable.Equals(LimitValue, value))
                    return;

                _LimitValue = value;
                OnPropertyChanged(nameof(LimitPointsAway));
                OnPropertyChanged(nameof(LimitValue));
            }
        }

        public EnuTradeDirection TradeDirection
        {
            get => _TradeDirection;
            set
            {
                if (_TradeDirection == value)
                    return;

                _TradeDirection = value;
                // Every direction-based flag and both points-away values read TradeDirection, so
                // each is notified when it changes.
                OnPropertyChanged(nameof(IsPositiveNetStake));
                OnPropertyChanged(nameof(IsNegativeNetStake));
                OnPropertyChanged(nameof(IsSellDirectionSelected));
                OnPropertyChanged(nameof(StopPointsAway));
                OnPropertyChanged(nameof(LimitPointsAway));
                OnPropertyChanged(nameof(IsBuyDirectionSelected));
                OnPropertyChanged(nameof(TradeDirection));
            }
        }
        public bool IsPositiveNetStake => TradeDirection == EnuTradeDirection.Buy;

        public bool IsNegativeNetStake => TradeDirection == EnuTradeDirection.Sell;

        public bool IsSellDirectionSelected => TradeDirection == EnuTradeDirection.Sell;

        public bool IsBuyDirectionSelected => TradeDirection == EnuTradeDirection.Buy;


        public decimal? BetPer
        {
            get => _BetPer;
            set
            {
                if (Nullable.Equals(BetPer, value))
                    return;

                _BetPer = value;
                OnPropertyChanged(nameof(StopPointsAway));
                OnPropertyChanged(nameof(LimitPointsAway));
                OnPropertyChanged(nameof(BetPer));
            }
        }

        /// <summary>
        /// StopPointsAway = (Entry Price - Stop price)/Bet Per Point, sign reversed for sell orders
        /// </summary>
        public decimal? StopPointsAway
        {
            get
            {
                // Any direction other than Buy or Sell yields null, so no sign convention is
                // applied to it.
                if (!IsBuyDirectionSelected && !IsSellDirectionSelected)
                    return null;

                // The spread is oriented per direction: a Buy at 100 with a stop at 95 gives 5,
                // and a Sell at 100 with a stop at 105 also gives 5.
                decimal? pointsSpread = IsBuyDirectionSelected ?
                        (OrderPrice - StopValue):
                        (StopValue - OrderPrice);

                // Lifted decimal? subtraction gives null when either price is null, so a missing
                // stop, entry price or BetPer ends in null rather than zero.
                if (!pointsSpread.HasValue || !BetPer.HasValue)
                    return null;

                // With BetPer 2, the 5-point spread above becomes 2.5.
                var pointsAway = pointsSpread / BetPer;
                return pointsAway;
            }
        }
        /// <summary>
        /// LimitPointsAway = (Limit price - Entry Price)/Bet Per Point, sign reversed for sell orders
        /// </summary>
        public decimal? LimitPointsAway
        {
            get
            {
                if (!IsBuyDirectionSelected && !IsSellDirectionSelected)
                    return null;

                // A Buy at 100 with a limit at 110 gives 10, and a Sell at 100 with a limit at 90
                // also gives 10; with BetPer 2, either yields 5.
                decimal? pointsSpread = IsBuyDirectionSelected ?
                        (LimitValue - OrderPrice):
                        (OrderPrice - LimitValue);

                if (!pointsSpread.HasValue || !BetPer.HasValue)
                    return null;

                var pointsAway = pointsSpread / BetPer;
                return pointsAway;
            }
        }
        
        public MarketPriceSummaryViewModel MarketPrice
        {
            get => _MarketPrice;
            set
            {
                if (Equals(_MarketPrice, value))
                    return;

                _MarketPrice = value;
                OnPropertyChanged(nameof(MarketPrice));
            }
        }
        public decimal QuantityDisplay
        {
            get => Quantity;
            set
            {
                if (Equals(QuantityDisplay, value))
                    return;

                // Setting through Quantity keeps a single backing field, so both properties always
                // report the same number.
                Quantity = value;
                OnPropertyChanged(nameof(QuantityDisplay));
            }
        }

        /// <summary>
        /// Built once per instance from the culture current at construction; later culture changes
        /// do not affect NoData.
        /// </summary>
        NumberFormatInfo numberFormatInfo = new CultureInfo(CultureInfo.CurrentCulture.ToString()).NumberFormat;
        /// <summary>
        /// Placeholder for a missing trigger price, for example "-.--" where the decimal separator
        /// is a dot and "-,--" where it is a comma.
        /// </summary>
        private string NoData => ("-" + numberFormatInfo.NumberDecimalSeparator + "--");

        /// <summary>
        /// Must run before the view appears, because SubscribeMessages reads MarketId to choose the
        /// stream. Each setter fires its notices as it goes, so the points-away values may be read
        /// with partly filled inputs and return null until BetPer is set last.
        /// </summary>
        public void Init(NavigationParameter nav)
        {
            OrderId = nav.OrderId;
            MarketId = nav.MarketId;
            MarketName = nav.MarketName;
            TradeDirection = nav.TradeDirection;
            Quantity = nav.Quantity;
            OrderPrice = nav.OrderPrice;
            // Stop and Limit hold display text, while StopValue and LimitValue hold the numbers
            // the points-away calculations use; a null trigger shows NoData and leaves the value
            // null.
            Stop = !nav.StopTriggerPrice.HasValue ? NoData : nav.StopTriggerPrice.Value.FormatDecimalPlaces();
            StopValue = nav.StopTriggerPrice;
            Limit = !nav.LimitTriggerPrice.HasValue ? NoData : nav.LimitTriggerPrice.Value.FormatDecimalPlaces();
            LimitValue = nav.LimitTriggerPrice;
            BetPer = nav.BetPer;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            SubscribeMessages();
        }

        /// <summary>
        /// async void lets the override await the remote unsubscribe; UnsubscribeMessages catches
        /// that call's errors itself.
        /// </summary>
        public override async void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            await UnsubscribeMessages();
        }

        public async Task OnCancelOrder()
        {
            // Prevents a second tap from starting another confirmation or request while one is in
            // flight.
            if (IsBusy)
            {
                return;
            }
            try
            {
                IsBusy = true;
                var closeConfirmed = await DisplayCloseConfirmDialog(MarketName);
                // Declining returns here, and the finally block still clears IsBusy.
                if (!closeConfirmed)
                {
                    return;
                }

                await ProcessCancelOrder();
            }
            catch (Exception)
            {
                // Any exception from the dialog or from sending the request ends in this generic
                // alert.
                await this.DisplayAlert(Resources.Booking_UnableToCloseTradeTitle,
                    Resources.Booking_UnableToCloseTradeMessage,
                    Resources.AlertMessage_OK);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task ProcessCancelOrder()
        {
            // OrderPrice must have a value here; .Value throws otherwise, and OnCancelOrder's
            // catch turns that into its failure alert.
            var cancelOrderRequest = new CancelOrderRequest
            {
                OrderId = OrderId,
                MarketId = MarketId,
                EntryPrice = OrderPrice.Value,
            };
            var response = await cancelOrderInstructionCommand.Execute(cancelOrderRequest);

            // A null response and a non-empty RejectionReason each show an alert and return,
            // leaving the screen open; only an accepted cancellation reaches Close.
            if (response == null)
            {
                await this.DisplayAlert(Resources.GroupChatViewModel_IndeterminateBookingTitle,
                        Resources.GroupChatViewModel_IndeterminateBookingDescription,
                        Resources.AlertMessage_OK);
                return;
            }
            if (!string.IsNullOrEmpty(response.RejectionReason))
            {
                await this.DisplayAlert(Resources.Booking_UnableToCompleteInstructionTitle,
                    response.RejectionReason,
                    Resources.AlertMessage_OK);

                return;
            }

            // Level is turned into text with its default ToString and used as the second format
            // argument after the market name.
            var level = response.Order.Level.ToString();

            await this.DisplayAlert(
                null,
                string.Format(Resources.BaseOpenGroupedPositionsViewModel_CancelledOrderDescription, (MarketName) , (level)),
                Resources.AlertMessage_OK);

            // Close runs only after the success alert's task completes, so the message is
            // dismissed first.
            await this.Close(true);
        }
        private Task<bool> DisplayCloseConfirmDialog(string marketName)
        {
            var title = Resources.OrderPositionsViewModel_CloseConfirmTitle;
            var description = string.Format(Resources.OrderPositionsViewModel_CloseConfirmDescription, marketName);

            // The Yes and No labels give a two-button alert; OnCancelOrder treats a false result
            // as the user declining.
            return this.DisplayAlert(title, description, Resources.AlertMessage_Yes, Resources.AlertMessage_No);
        }
        private void SubscribeMessages()
        {
            // SelectMany flattens each batch the stream emits into single updates, and Where drops
            // nulls and other markets' prices. SynchronizationContext.Current is read when this
            // chain is built, so calling from OnViewAppearing on the UI thread delivers
            // OnPriceUpdated there.
            priceUpdateSubscription = priceStream.Subscribe(new[] { MarketId })
                .SubscribeOn(Scheduler.Default)
                .SelectMany(m => m)
                .Where(p => p != null && p.MarketId == MarketId)
                .ObserveOn(SynchronizationContext.Current)
                .SubscribeTrackOnError(OnPriceUpdated);
        }


        private async Task UnsubscribeMessages()
        {
            try
            {
                // Unsubscribes the same single-market set that SubscribeMessages requested, using
                // the MarketId current at teardown.
                await priceStream.Unsubscribe(new[] { MarketId });
            }
            catch (Exception)
            {
                // The local subscription is still disposed below.
            }

            // Clearing the field after disposing lets a repeated teardown skip the Dispose.
            priceUpdateSubscription?.Dispose();
            priceUpdateSubscription = null;
        }

        private void OnPriceUpdated(PriceUpdateModel update)
        {
            // Repeats the stream filter's market check, so updates for another market never
            // replace MarketPrice.
            if (update.MarketId != MarketId)
            {
                return;
            }

            // A new summary is built for each update, copying the decimal places, the price id and
            // both sides of the quote.
            MarketPrice = new MarketPriceSummaryViewModel
            {
                DecimalPlaces = update.DecimalPlaces,
                PriceId = update.PriceId,
                BuyPrice = update.Buy,
                SellPrice = update.Sell
            };
        }

        /// <summary>
        /// Carries the order details that Init copies into the view model.
        /// </summary>
        public class NavigationParameter
        {
            public string OrderId { get; set; }
            public string MarketId { get; set; }
            public string MarketName { get; set; }
            public decimal Quantity { get; set; }
            public decimal? OrderPrice { get; set; }
            public decimal? StopTriggerPrice { get; set; }
            public decimal? LimitTriggerPrice { get; set; }
            public EnuTradeDirection TradeDirection { get; set; }
            public decimal? CurrentPrice { get; set; }
            public decimal? BetPer { get; set; }
            public string ExecutionProvider { get; set; }
            public ProductType ProductType { get; set; }
            public decimal? QuantityConversionFactor { get; set; }
            public decimal? SellPrice { get; set; }
            public decimal? BuyPrice { get; set; }
            public string CurrencyCode { get; set; }
        }
    }
}
