/*
 * Backs the screen that edits an existing pending order. Init copies the navigation values and
 * subscribes to the order's stream from the order query. Each OrderModel that arrives goes to
 * OnOrder, which fills the form and turns the stored stop and limit distances into trigger prices.
 * Price updates for the same market, stepper commands for quantity and order price, and the stop
 * and limit estimate methods keep prices, point distances and P&L figures current. OnEdit
 * validates the form in a fixed order, sends one EditOrderRequest through the instruction command,
 * reports the result in an alert and closes the view on success.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading;
using System.Windows.Input;
using Obberio.Domain;
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.Extensions;
using Obberio.Domain.Queries;
using Obberio.Domain.RequestAndResponse;
using Obberio.Domain.Streaming;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Extensions;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Views.Base;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Order
{
    public class EditOrderViewModel : BaseInstructionViewModel, IProfitable
    {
        /// <summary>
        /// Carries the values the calling page already knows into Init, so prices and sizing are
        /// set before the order stream delivers the full order.
        /// </summary>
        public class NavParameter
        {
            public string OrderId { get; set; }
            public string MarketId { get; set; }
            public string MarketName { get; set; }
            public decimal? BuyPrice { get; set; }
            public decimal? SellPrice { get; set; }
            public string PriceId { get; set; }
            public string CurrencyCode { get; set; }
            public decimal? BetPer { get; set; }
            public decimal? QuantityConversionFactor { get; set; }

            public ProductType ProductType { get; set; }
        }

        private readonly ISettingsService settingsService;
        private readonly IOrderPositionQuery orderPositionQuery;
        private readonly IInstructionCommand<OrderEditedInstruction, EditOrderRequest> editOrderInstructionCommand;
        /// <summary>
        /// Holds the subscription to the order stream. It is disposed when Init runs again, so an
        /// old stream cannot keep calling OnOrder, and it is disposed when the order cannot be
        /// loaded.
        /// </summary>
        private IDisposable orderObservable;

        public EditOrderViewModel(ISettingsService settingsService, IPriceStream priceStream,
            IOrderPositionQuery orderPositionQuery,
            IInstructionCommand<OrderEditedInstruction, EditOrderRequest> editOrderInstructionCommand) : base(
            priceStream)
        {
            this.settingsService = settingsService;

            // Each stepper command can run only while IsBusy is false. The handlers also check
            // IsBusy themselves and set it while they run, so a second tap during an update does
            // nothing.
            QuantityIncreaseCommand = new Command((_) => { OnQuantityIncreaseCommand(); }, (_) => { return !IsBusy; });
            QuantityDecreaseCommand = new Command((_) => { OnQuantityDecreaseCommand(); }, (_) => { return !IsBusy; });
            OrderPriceIncreaseCommand = new Command(OnOrderPriceIncrease, () => !IsBusy);
            OrderPriceDecreaseCommand = new Command(OnOrderPriceDecrease, () => !IsBusy);
            this.orderPositionQuery = orderPositionQuery;
            this.editOrderInstructionCommand = editOrderInstructionCommand;
        }

        private decimal? _quantity;

        /// <summary>
        ///     Quantity
        /// </summary>
        public decimal? Quantity
        {
            get => _quantity;
            set
            {
                // Comparing before assigning stops a binding round trip from recalculating the
                // estimates and raising the change event again.
                if (Quantity == value)
                    return;

                // The field is set before clamping. When a value above MaxQuantity is clamped, the
                // setter runs again: with MaxQuantity 10 and value 12, the inner call stores 10
                // and recalculates, and then the outer call recalculates and raises the change
                // event a second time. When MaxQuantity is null, no clamp applies.
                _quantity = value;

                //re validate the quantity
                if (Quantity != null && MaxQuantity.HasValue && Quantity > MaxQuantity)
                    Quantity = MaxQuantity;

                // The stop and limit point distances and P&L depend on quantity, so they are
                // recalculated whenever it changes.
                CalculateStopEst();
                CalculateLimitEst();
                OnPropertyChanged();
            }
        }

        private bool isQuantityEditable;

        /// <summary>
        ///     Is Quantity Editable
        /// </summary>
        public bool IsQuantityEditable
        {
            get => isQuantityEditable;
            set
            {
                if (isQuantityEditable == value)
                    return;

                isQuantityEditable = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Stays Stop until OnOrder copies the real type from the loaded order.
        /// </summary>
        private OrderType? orderType = Domain.Enums.OrderType.Stop;

        /// <summary>
        ///     Order Type
        /// </summary>
        public OrderType? OrderType
        {
            get => orderType;
            set
            {
                if (OrderType == value)
                    return;

                orderType = value;
                OnPropertyChanged();
            }
        }

        private decimal? maxQuantity;

        public decimal? MaxQuantity
        {
            get => maxQuantity;
            set
            {
                if (MaxQuantity == value)
                    return;

                maxQuantity = value;
                OnPropertyChanged();
            }
        }

        private decimal? minQuantity;

        public decimal? MinQuantity
        {
            get => minQuantity;
            set
            {
                if (MinQuantity == value)
                    return;

                minQuantity = value;
                OnPropertyChanged();
            }
        }

        private string orderId;

        public string OrderId
        {
            get { return orderId; }
            set
            {
                if (string.Equals(orderId, value))
                    return;

                orderId = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The order type picker offers only Limit and Stop.
        /// </summary>
        private IEnumerable<OrderType> orderTypes = new List<OrderType> {Domain.Enums.OrderType.Limit, Domain.Enums.OrderType.Stop};

        /// <summary>
        ///     Order Types
        /// </summary>
        public IEnumerable<OrderType> OrderTypes
        {
            get => orderTypes;
        }

        private decimal? orderStopDistance;

        public decimal? OrderStopDistance
        {
            get => orderStopDistance;
            set
            {
                if (OrderStopDistance == value)
                    return;

                orderStopDistance = value;
                OnPropertyChanged();
            }
        }

        private decimal? orderLimitDistance;

        public decimal? OrderLimitDistance
        {
            get => orderLimitDistance;
            set
            {
                if (OrderLimitDistance == value)
                    return;

                orderLimitDistance = value;
                OnPropertyChanged();
            }
        }

        private bool isStopAndLimitEntriesVisible;

        public bool IsStopAndLimitEntriesVisible
        {
            get => isStopAndLimitEntriesVisible;
            set
            {
                if (isStopAndLimitEntriesVisible == value)
                    return;

                isStopAndLimitEntriesVisible = value;
                OnPropertyChanged();
            }
        }

        private decimal? orderPrice;

        /// <summary>
        ///     Order Price
        /// </summary>
        public decimal? OrderPrice
        {
            get => orderPrice;
            set
            {
                if (OrderPrice == value)
                    return;

                orderPrice = value;
                OnPropertyChanged();
            }
        }

        private string stopOrderId;

        public string StopOrderId
        {
            get { return stopOrderId; }
            set
            {
                if (string.Equals(stopOrderId, value))
                    return;

                stopOrderId = value;
                OnPropertyChanged();
            }
        }

        private decimal? stopTriggerPrice;

        /// <summary>
        ///     Stop Trigger Price
        /// </summary>
        public decimal? StopTriggerPrice
        {
            get => stopTriggerPrice;
            set
            {
                if (StopTriggerPrice == value)
                    return;

                stopTriggerPrice = value;
                OnPropertyChanged();
            }
        }

        private string limitOrderId;

        public string LimitOrderId
        {
            get { return limitOrderId; }
            set
            {
                if (string.Equals(limitOrderId, value))
                    return;

                limitOrderId = value;
                OnPropertyChanged();
            }
        }

        private decimal? limitTriggerPrice;

        /// <summary>
        ///     Limit Trigger Price
        /// </summary>
        public decimal? LimitTriggerPrice
        {
            get => limitTriggerPrice;
            set
            {
                if (LimitTriggerPrice == value)
                    return;

                limitTriggerPrice = value;
                OnPropertyChanged();
            }
        }

        private decimal? triggerPriceDistance;

        public decimal? TriggerPriceDistance
        {
            get => triggerPriceDistance;
            set
            {
                if (TriggerPriceDistance == value)
                    return;

                triggerPriceDistance = value;
                OnPropertyChanged();
            }
        }

        //Commands
        public ICommand QuantityIncreaseCommand { get; }

        public ICommand QuantityDecreaseCommand { get; }

        public ICommand OrderPriceIncreaseCommand { get; }

        public ICommand OrderPriceDecreaseCommand { get; }

        /// <summary>
        /// Step used for quantities of 1 or more. Below 1 the steppers move in steps of 0.01.
        /// </summary>
        private int minQuantitySizeDiff => 1;

        public void Init(NavParameter parameter)
        {
            // Quantity can be edited unless the execution vendor is "MT4".
            IsQuantityEditable = settingsService.GetExecutionVendor() != "MT4";
            OrderId = parameter.OrderId;
            MarketId = parameter.MarketId;
            MarketName = parameter.MarketName;
            BuyPrice = parameter.BuyPrice;
            SellPrice = parameter.SellPrice;
            IsOrder = true;
            MarketName = parameter.MarketName;
            BetPer = parameter.BetPer;
            QuantityConversionFactor = parameter.QuantityConversionFactor;
            CurrencyCode = parameter.CurrencyCode;
            ProductType = parameter.ProductType;
            // Disposing first means calling Init twice leaves only one live subscription.
            orderObservable?.Dispose();
            // ObserveOn uses the context current when Init runs, so Init should be called on the
            // thread that owns the bound properties. OnOrder then runs on that thread.
            orderObservable = orderPositionQuery.Get(OrderId).ObserveOn(SynchronizationContext.Current)
                .SubscribeTrackOnError(OnOrder);
        }

        public override async System.Threading.Tasks.Task OnEdit()
        {
            // Stops the same edit from being sent twice. The finally block clears both busy flags
            // on every exit path, including the early validation returns.
            if (IsBusy) return;
            IsBusy = true;
            EditCommandIsBusy = true;
            try
            {
                // The estimates are recalculated from the current OrderPrice and stop and limit
                // values. The steppers do not update StopPointsAway and LimitPointsAway, so this
                // keeps the request from carrying stale distances.
                CalculateStopEst();
                CalculateLimitEst();

                // The checks run in this order: quantity present, order price present, order type
                // rules against the market, then stop and limit validity. The first failure shows
                // its alert and ends the edit.
                if (!await VerifyQuantity())
                    return;

                //Verify if stop/limit then check for trigger price
                if (!await VerifyTriggerPrice())
                    return;

                //Verify Order type, Order Price
                if (!await VerifyOrderType())
                    return;

                if (!IsStopValid)
                {
                    await this.DisplayAlert(Resources.MarketTradeVM_InvalidStop, Resources.MarketTradeVM_SetStop,
                        Resources.AlertMessage_OK);
                    return;
                }

                if (!IsLimitValid)
                {
                    await this.DisplayAlert(Resources.MarketTradeVM_InvalidLimit, Resources.MarketTradeVM_SetLimit,
                        Resources.AlertMessage_OK);
                    return;
                }

                // Quantity cannot be null here because VerifyQuantity has passed, so
                // GetValueOrDefault never falls back to zero in this path.
                var request = new EditOrderRequest
                {
                    OrderId = OrderId,
                    PriceId = PriceId,
                    MarketId = MarketId,
                    BuyPrice = BuyPrice,
                    SellPrice = SellPrice,
                    Quantity = Quantity.GetValueOrDefault(),
                    OrderType = OrderType,
                    OrderPrice = OrderPrice,
                    StopDistance = StopPointsAway,
                    LimitDistance = LimitPointsAway,
                    StopPrice = StopTriggerPrice,
                    LimitPrice = LimitTriggerPrice,
                    TradeDirection = TradeDirection,
                    StopOrderId = StopOrderId,
                    LimitOrderId = LimitOrderId
                };
                var result = await editOrderInstructionCommand.Execute(request);
                // A non-empty rejection reason counts as a failure. The view stays open with the
                // reason shown so the user can correct the form and try again.
                if (!string.IsNullOrEmpty(result?.RejectionReason))
                {
                    await this.DisplayAlert(Resources.TradeEditOrClosePositionViewModel_OrderEditFailureTitle,
                        result?.RejectionReason, Resources.AlertMessage_OK);
                }
                else
                {
                    await this.DisplayAlert(Resources.TradeEditOrClosePositionViewModel_OrderEditCompleteTitle,
                        string.Format(Resources.TradeEditOrClosePositionViewModel_OrderEditCompleteDescription,
                            MarketName), Resources.AlertMessage_OK);
                    // The view closes only after the edit is accepted and the completion alert is
                    // dismissed.
                    await this.Close(true);
                }
            }
            catch (Exception)
            {
                // Any exception from the estimate methods, validation or the command ends in this
                // general failure alert, so the user never sees a raw error.
                await this.DisplayAlert(Resources.TradeEditOrClosePositionViewModel_OrderEditFailureTitle,
                    Resources.TradeEditOrClosePositionViewModel_OrderEditFailureDescription,
                    Resources.AlertMessage_OK);
            }
            finally
            {
                EditCommandIsBusy = false;
                IsBusy = false;
            }
        }


        public override void OnPriceReceived(PriceUpdateModel priceUpdateMessage)
        {
            // The price stream can carry other markets, so only updates whose MarketId matches
            // this order are used.
            if (MarketId != priceUpdateMessage.MarketId)
                return;

            DecimalPlaces = priceUpdateMessage.DecimalPlaces;
            BuyPrice = priceUpdateMessage.Buy;
            SellPrice = priceUpdateMessage.Sell;
            PriceId = priceUpdateMessage.PriceId;

            ShowStopEst();
            ShowLimitEst();

            // Only the distance from the market to the order price is refreshed here. The stop and
            // limit point distances depend on OrderPrice, not on the live price.
            CalculateTriggerPriceDifference();
        }

        public override void CalculateStopEst()
        {
            // Without a stop value, a bet per point or an order price, no distance can be derived,
            // so all three stop outputs are cleared rather than left from an earlier state.
            if (!StopValue.HasValue || !BetPer.HasValue || !OrderPrice.HasValue)
            {
                StopPointsAway = default(decimal?);
                StopTriggerPrice = default(decimal?);
                StopLoss = default(decimal?);
                return;
            }

            // The stop value entered by the user becomes the trigger price sent in the request.
            StopTriggerPrice = StopValue;

            if (!StopTriggerPrice.HasValue)
                return;

            // The distance is counted toward a loss for the trade direction. For a buy order at
            // 100 with a stop at 95 and BetPer 0.5, (100 − 95) / 0.5 gives 10 points. A sell stop
            // sits above the order price, so the subtraction is reversed.
            if (!IsBuyDirectionSelected)
            {
                var stopValDiff = StopValue - OrderPrice;
                StopPointsAway = stopValDiff / BetPer;
            }
            else
            {
                var stopValDiff = OrderPrice - StopValue;
                StopPointsAway = stopValDiff / BetPer;
            }

            // The estimated loss is the unrealised P&L of moving from the order price to the stop
            // value.
            StopLoss = this.ToUnrealisedPnl(OrderPrice, StopValue);
        }

        public override void CalculateLimitEst()
        {
            // Mirrors CalculateStopEst: if any input is missing, the limit outputs are cleared.
            if (!LimitValue.HasValue || !BetPer.HasValue || !OrderPrice.HasValue)
            {
                LimitPointsAway = default(decimal?);
                LimitTriggerPrice = default(decimal?);
                LimitProfit = default(decimal?);
                return;
            }

            LimitTriggerPrice = LimitValue;

            if (!LimitTriggerPrice.HasValue)
                return;

            // The distance is counted toward a profit. For a buy order at 100 with a limit at 110
            // and BetPer 0.5, (110 − 100) / 0.5 gives 20 points. A sell limit sits below the order
            // price, so the subtraction is reversed.
            if (!IsBuyDirectionSelected)
            {
                var limitValDiff = OrderPrice - LimitValue;
                LimitPointsAway = limitValDiff / BetPer;
            }
            else
            {
                var limitValDiff = LimitValue - OrderPrice;
                LimitPointsAway = limitValDiff / BetPer;
            }

            LimitProfit = this.ToUnrealisedPnl(OrderPrice, LimitValue);
        }

        /// <summary>
        /// Handles each order snapshot from the stream. It is async void, so its alerts and close
        /// run without the stream waiting for them.
        /// </summary>
        private async void OnOrder(OrderModel editOrder)
        {
            // A null order means it could not be loaded. The subscription is dropped before
            // closing so no further snapshots reach a closed view.
            if (editOrder == null)
            {
                await this.DisplayAlert(Resources.UnableToLoadOrder_Title, Resources.UnableToLoadOrder_Detail,
                    Resources.AlertMessage_OK);
                orderObservable?.Dispose();
                orderObservable = null;
                await this.Close(true);
                return;
            }

            ExecutionAccountId = editOrder.ExecutionAccountId;
            MarketName = editOrder.MarketName;
            // OriginalQuantity keeps the loaded size apart from the editable Quantity.
            OriginalQuantity = editOrder.Quantity;
            // Setting Quantity runs the estimate methods before direction and order price are
            // copied from this snapshot. The values derived below overwrite what those early calls
            // produce.
            Quantity = editOrder.Quantity;

            TradeDirection = editOrder.TradeDirection;
            OrderType = editOrder.OrderType;

            MarketName = editOrder.MarketName;
            OrderPrice = editOrder.OrderPrice;
            Price = editOrder.OrderPrice;

            OrderStopDistance = editOrder.StopDistance;
            OrderLimitDistance = editOrder.LimitDistance;
            BetPer = editOrder.BetPer;
            QuantityConversionFactor = editOrder.QuantityConversionFactor;

            // The stored stop and limit prices are applied first. If the order also has a
            // distance, the conversion further down replaces them.
            if (editOrder.StopPrice != null)
            {
                StopOrderId = editOrder.StopOrderId;
                StopValue = editOrder.StopPrice;
                StopTriggerPrice = editOrder.StopPrice;
            }

            if (editOrder.LimitPrice != null)
            {
                LimitOrderId = editOrder.LimitOrderId;
                LimitValue = editOrder.LimitPrice;
                LimitTriggerPrice = editOrder.LimitPrice;
            }

            BottomButtonText = Resources.EditTradeTicketView_EditOrder;

            IsStopAndLimitEntriesVisible = true;

            // Direction flags must be set before the distance conversion below, because it
            // branches on IsBuyDirectionSelected.
            IsBuyDirectionSelected = TradeDirection == EnuTradeDirection.Long;
            IsSellDirectionSelected = TradeDirection == EnuTradeDirection.Short;

            // Turns the stored point distance back into a price, the reverse of CalculateStopEst.
            // For a buy order at 100 with a stop distance of 10 and BetPer 0.5, the trigger is 100
            // − 10 × 0.5 = 95. A sell stop is added above the price. If OrderPrice is null, the
            // lifted arithmetic leaves the trigger null.
            if (OrderStopDistance != null && BetPer != null)
            {
                if (!IsBuyDirectionSelected)
                {
                    var stopValDiff = OrderStopDistance * BetPer;
                    StopTriggerPrice = OrderPrice + stopValDiff;
                }
                else
                {
                    var stopValDiff = OrderStopDistance * BetPer;
                    StopTriggerPrice = OrderPrice - stopValDiff;
                }

                // StopValue is copied from the trigger so later estimate runs start from the same
                // price.
                StopValue = StopTriggerPrice;
            }

            // Same conversion for the limit, with the signs reversed. A buy limit at 100 with
            // distance 20 and BetPer 0.5 gives 110.
            if (OrderLimitDistance != null && BetPer != null)
            {
                if (!IsBuyDirectionSelected)
                {
                    var limitValDiff = OrderLimitDistance * BetPer;
                    LimitTriggerPrice = OrderPrice - limitValDiff;
                }
                else
                {
                    var limitValDiff = OrderLimitDistance * BetPer;
                    LimitTriggerPrice = OrderPrice + limitValDiff;
                }

                LimitValue = LimitTriggerPrice;
            }
        }

        private void OnQuantityIncreaseCommand()
        {
            int maxSizeDiff = 1;

            // Stepping needs a known bet per point and price. Without them the tap does nothing.
            if (IsBusy || !BetPer.HasValue || !Price.HasValue)
                return;

            try
            {
                IsBusy = true;

                // The first tap on an empty quantity starts at MinQuantity, which may itself be
                // null.
                if (!Quantity.HasValue)
                {
                    Quantity = MinQuantity;
                    return;
                }

                // Sizes below 1 step by 0.01 and larger sizes step by 1. For example, 0.99 becomes
                // 1.00 and 1 becomes 2.
                var result = Quantity < maxSizeDiff ? Quantity + 0.01m : Quantity + minQuantitySizeDiff;

                // A step past MaxQuantity leaves the quantity unchanged. When MaxQuantity is null
                // the comparison is false and no upper bound applies here.
                if (result > MaxQuantity)
                    return;

                Quantity = result;
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void OnQuantityDecreaseCommand()
        {
            int maxSizeDiff = 1;

            if (IsBusy || !BetPer.HasValue || !Price.HasValue)
                return;
            try
            {
                IsBusy = true;
                if (!Quantity.HasValue)
                {
                    Quantity = MinQuantity;
                    return;
                }

                decimal? result;
                // A quantity of exactly 1 also steps by 0.01, so going down from 1 gives 0.99
                // rather than 0. Larger sizes step by 1, for example 2 becomes 1.
                if (Quantity < maxSizeDiff)
                    result = Quantity - 0.01m;
                else if (Quantity == maxSizeDiff)
                    result = Quantity - 0.01m;
                else
                    result = Quantity - minQuantitySizeDiff;

                // A step below MinQuantity is ignored. When MinQuantity is null the comparison is
                // false and no lower bound applies here.
                if (result < MinQuantity)
                    return;

                Quantity = result;
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void OnOrderPriceIncrease()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                // An empty order price starts at the live price for the chosen side: the buy price
                // for buys and the sell price for sells. After that each tap moves it by one
                // BetPer. If BetPer is null, the lifted addition makes OrderPrice null.
                if (!OrderPrice.HasValue)
                    OrderPrice = IsBuyDirectionSelected ? BuyPrice : SellPrice;
                else
                    OrderPrice = OrderPrice.Value + BetPer;
                // Price follows OrderPrice so the base view model's calculations use the edited
                // price. Stop and limit estimates are not recalculated here; OnEdit does that
                // before sending.
                Price = OrderPrice;

                CalculateTriggerPriceDifference();
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void OnOrderPriceDecrease()
        {
            if (IsBusy)
                return;
            IsBusy = true;
            try
            {
                // Mirror of the increase step. An empty price is seeded from the current side,
                // then each tap subtracts one BetPer.
                if (!OrderPrice.HasValue)
                    OrderPrice = IsBuyDirectionSelected ? BuyPrice : SellPrice;
                else
                    OrderPrice = OrderPrice.Value - BetPer;
                Price = OrderPrice;

                CalculateTriggerPriceDifference();
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void CalculateTriggerPriceDifference()
        {
            // Any missing input leaves the last TriggerPriceDistance in place instead of clearing
            // it.
            if (BuyPrice == null || SellPrice == null || BetPer == null || OrderPrice == null)
                return;

            // Measures how far the order price sits from the side of the market it would execute
            // against, in points. For a sell with SellPrice 98, OrderPrice 100 and BetPer 0.5, |98
            // − 100| / 0.5 gives 4. Math.Abs keeps the result positive whichever side of the
            // market the order is on.
            var triggerdiff = !IsBuyDirectionSelected
                ? Math.Abs(SellPrice.Value - OrderPrice.Value)
                : Math.Abs(BuyPrice.Value - OrderPrice.Value);

            TriggerPriceDistance = triggerdiff / BetPer;
        }

        private async System.Threading.Tasks.Task<bool> VerifyQuantity()
        {
            if (Quantity != null)
                return true;

            await this.DisplayAlert(Resources.MarketTradeVM_MissingQuantity, Resources.MarketTradeVM_SetQuantity,
                Resources.AlertMessage_OK);
            return false;
        }

        private async System.Threading.Tasks.Task<bool> VerifyTriggerPrice()
        {
            // OrderPrice is the order's trigger level, so an empty price is reported with the
            // trigger price message.
            if (OrderPrice.HasValue)
                return true;

            await this.DisplayAlert(Resources.InvalidTriggerPrice_Title, Resources.InvalidTriggerPrice_Detail,
                Resources.AlertMessage_OK);
            return false;
        }

        private async System.Threading.Tasks.Task<bool> VerifyOrderType()
        {
            // The OrderType extension checks the order price against the live buy and sell prices
            // for the direction and returns a message. An empty message means the order is valid.
            var message = OrderType.Validate(TradeDirection, OrderPrice, SellPrice, BuyPrice);
            if (string.IsNullOrEmpty(message))
                return true;

            if (!string.IsNullOrEmpty(message))
                await this.DisplayAlert(Resources.OrderValidation_OrderValidationTitle, message,
                    Resources.AlertMessage_OK);
            return false;
        }
    }
}
