/*
 * Drives a screen for changing the stop and limit orders on an open trade. Init copies navigation
 * data into bindable state and subscribes to the open-position query for the trade. Each trade the
 * query delivers goes to OnTrade, which loads the open price, direction, quantity and existing
 * stop and limit, then calls SubscribeMessages. Price updates for the same market refresh the
 * quotes, CurrentPrice and the estimates. OnEdit compares the entered stop and limit with the
 * loaded ones, builds an EditTradeRequest marking each order new, edited or deleted, validates it,
 * sends it through the instruction command and reports the outcome before closing.
 */
using System;
using System.Threading.Tasks;
using System.Reactive.Linq;
using System.Threading;
using Obberio.Domain.Queries;
using Obberio.Domain.RequestAndResponse;
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Extensions;
using Obberio.Domain.Streaming;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Extensions;
using Obberio.UI.Core.Views.Base;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Views.Trade
{
    public class EditTradeViewModel : BaseInstructionViewModel, IProfitable
    {
        /// <summary>
        /// Carries the market and quote data from the calling screen into Init; PriceId is later
        /// filled from the price stream in OnPriceReceived.
        /// </summary>
        public class NavParameter
        {
            public string TradeId { get; set; }
            public string MarketId { get; set; }
            public string MarketName { get; set; }
            public string PriceId { get; set; }
            public decimal? BuyPrice { get; set; }
            public decimal? SellPrice { get; set; }
            public string CurrencyCode { get; set; }
            public decimal? BetPer { get; set; }
            public decimal? QuantityConversionFactor { get; set; }
            public ProductType ProductType { get; set; }
        }

        #region Fields

        private string tradeId;
        /// <summary>
        /// Stop and limit as loaded from the trade; OnEdit compares the user's StopValue and
        /// LimitValue against their trigger prices to detect changes.
        /// </summary>
        private StopModel stop;
        private LimitModel limit;
        private bool isStopAndLimitEntriesVisible;
        private decimal? openPrice;
        private decimal? quantity;
        private decimal? currentPrice;

        private readonly IOpenPositionQuery openPositionQuery;
        private readonly IInstructionCommand<TradeEditedInstruction, EditTradeRequest> editTradeInstructionCommand;

        /// <summary>
        /// The single live subscription feeding OnTrade; it is disposed before Init re-subscribes
        /// and when OnTrade receives a null trade.
        /// </summary>
        private IDisposable tradeObservable;

        #endregion

        #region Bindable Properties

        public string TradeId
        {
            get => tradeId;
            set
            {
                // Ordinal comparison, so ids differing only in case or culture rules still count
                // as a change.
                if (string.Equals(tradeId, value, StringComparison.Ordinal))
                    return;

                tradeId = value;
                OnPropertyChanged();
            }
        }

        public StopModel Stop
        {
            get => stop;
            set
            {
                // Static object.Equals uses the model's own Equals override if it has one,
                // otherwise reference identity, so assigning a different instance with the same
                // values may still raise a notification.
                if (Equals(stop, value))
                    return;
                
                stop = value;
                OnPropertyChanged();
            }
        }

        public LimitModel Limit
        {
            get => limit;
            set
            {
                if (Equals(limit, value))
                    return;
                
                limit = value;
                OnPropertyChanged();
            }
        }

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

        public decimal? OpenPrice
        {
            get => openPrice;
            set
            {
                if (OpenPrice == value)
                    return;
                
                openPrice = value;
                // ProfitOrLoss is derived from OpenPrice and CurrentPrice, so bindings to it are
                // told to re-read whenever either changes.
                OnPropertyChanged(nameof(ProfitOrLoss));
                OnPropertyChanged();
            }
        }

        public decimal? Quantity
        {
            get => quantity;
            set
            {
                if (Quantity == value)
                    return;
                
                quantity = value;
                OnPropertyChanged();
            }
        }

        public decimal? CurrentPrice
        {
            get => currentPrice;
            set
            {
                if (CurrentPrice == value)
                    return;

                currentPrice = value;
                OnPropertyChanged(nameof(ProfitOrLoss));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Computed on every read rather than stored; the OpenPrice and CurrentPrice setters raise
        /// its change notification.
        /// </summary>
        public decimal? ProfitOrLoss => this.ToUnrealisedPnl(OpenPrice, CurrentPrice);

        #endregion

        #region Constructors

        public EditTradeViewModel(IPriceStream priceStream, 
            IOpenPositionQuery openPositionQuery,
            IInstructionCommand<TradeEditedInstruction, EditTradeRequest> editTradeInstructionCommand)
            : base(priceStream)
        {
            this.openPositionQuery = openPositionQuery;
            this.editTradeInstructionCommand = editTradeInstructionCommand;
        }

        #endregion

        #region Methods

        public void Init(NavParameter parameter)
        {
            MarketId = parameter.MarketId;
            MarketName = parameter.MarketName;
            TradeId = parameter.TradeId;
            BuyPrice = parameter.BuyPrice;
            SellPrice = parameter.SellPrice;
            CurrencyCode = parameter.CurrencyCode;
            BetPer = parameter.BetPer;
            ProductType = parameter.ProductType;
            QuantityConversionFactor = parameter.QuantityConversionFactor;

            // Disposing first means calling Init again does not leave an older trade stream also
            // calling OnTrade.
            tradeObservable?.Dispose();
            tradeObservable = openPositionQuery.Get(TradeId)
                .ObserveOn(SynchronizationContext.Current)
                .SubscribeTrackOnError(OnTrade);
        }

        public override async Task OnEdit()
        {
            // Without both quotes and BetPer no request can be built; the IsBusy check also drops
            // repeated taps while an edit is in flight.
            if (IsBusy || BuyPrice == null || SellPrice == null || BetPer == null)
                return;

            IsBusy = true;
            EditCommandIsBusy = true;
            try
            {
                // Recomputes the points-away and profit/loss estimates from the current entries
                // before the request is assembled.
                CalculateStopEst();
                CalculateLimitEst();
                var request = new EditTradeRequest
                {
                    TradeId = TradeId,
                    ExecutionAccountId = ExecutionAccountId,
                    MarketId = MarketId,
                    BuyPrice = BuyPrice,
                    SellPrice = SellPrice,
                    Quantity = OriginalQuantity.Value,
                    PriceId = PriceId,
                    CurrencyCode = CurrencyCode,
                    TradeDirection = TradeDirection,
                    BetPer = BetPer.Value,
                    QuantityConversionFactor = QuantityConversionFactor,
                    ProductType = ProductType,
                    OpenPrice = OpenPrice.Value,
                    MarketName = MarketName
                };

                // A stop counts as changed only when the entry differs from the loaded trigger
                // price. With stop order "S1" at 100, clearing the entry gives IsDeleted with
                // TriggerPrice 0; entering 95 with no existing order gives IsNew; both null is no
                // change.
                if (StopValue != Stop?.TriggerPrice)
                {
                    request.Stop = new StopModel
                    {
                        StopOrderId = Stop?.StopOrderId,
                        TriggerPrice = StopValue ?? default,
                        IsNew = string.IsNullOrEmpty(Stop?.StopOrderId) && StopValue.HasValue,
                        IsEdited = !string.IsNullOrEmpty(Stop?.StopOrderId) && StopValue.HasValue,
                        IsDeleted = !string.IsNullOrEmpty(Stop?.StopOrderId) && !StopValue.HasValue
                    };
                    request.HasStopChanged = true;
                }
                else
                {
                    request.HasStopChanged = false;
                }

                // Same change detection as the stop: an existing order id with a value is an edit,
                // with no value a deletion, and no id with a value a new limit.
                if (LimitValue != Limit?.TriggerPrice)
                {
                    request.Limit = new LimitModel
                    {
                        LimitOrderId = Limit?.LimitOrderId,
                        TriggerPrice = LimitValue ?? default,
                        IsNew = string.IsNullOrEmpty(Limit?.LimitOrderId) && LimitValue.HasValue,
                        IsEdited = !string.IsNullOrEmpty(Limit?.LimitOrderId) && LimitValue.HasValue,
                        IsDeleted = !string.IsNullOrEmpty(Limit?.LimitOrderId) && !LimitValue.HasValue
                    };
                    request.HasLimitChanged = true;
                }
                else
                {
                    request.HasLimitChanged = false;
                }

                // Nothing changed, so no request is sent; this check runs before validation, so an
                // untouched ticket never shows the invalid-stop or invalid-limit alerts.
                if (request.Stop == null && request.Limit == null)
                {
                    await this.DisplayAlert(Resources.UnableToUpdateTrade_Title,
                        Resources.UnableToUpdateTrade_Detail, Resources.AlertMessage_OK);
                    return;
                }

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
                    
                var result = await editTradeInstructionCommand.Execute(request);

                // A null result is treated as a rejection too; the alert body is then null because
                // there is no reason to show.
                if (result == null || !string.IsNullOrEmpty(result.RejectionReason))
                {
                    await this.DisplayAlert(Resources.UnableToUpdateTrade_Title, result?.RejectionReason,
                        Resources.AlertMessage_OK);
                    return;
                }

                // The confirmation names the market; when neither flag is set no confirmation is
                // shown, but the view still closes.
                if (result.StopUpdated && result.LimitUpdated)
                    await this.DisplayAlert(Resources.TradeEditOrClosePositionViewModel_BothEditCompleteTitle,
                        string.Format(Resources.TradeEditOrClosePositionViewModel_BothEditCompleteDescription,
                            MarketName), Resources.AlertMessage_OK);
                else if (result.StopUpdated && !result.LimitUpdated)
                    await this.DisplayAlert(Resources.TradeEditOrClosePositionViewModel_StopEditCompleteTitle,
                        string.Format(Resources.TradeEditOrClosePositionViewModel_StopEditCompleteDescription,
                            MarketName), Resources.AlertMessage_OK);
                else if (!result.StopUpdated && result.LimitUpdated)
                    await this.DisplayAlert(Resources.TradeEditOrClosePositionViewModel_LimitEditCompleteTitle,
                        string.Format(Resources.TradeEditOrClosePositionViewModel_LimitEditCompleteDescription,
                            MarketName), Resources.AlertMessage_OK);

                await this.Close(true);
            }
            catch (Exception ex)
            {
                await this.DisplayAlert(Resources.UnableToUpdateTrade_Title, Resources.UnableToUpdatePosition_Detail,
                    Resources.AlertMessage_OK);
                ex.Log();
            }
            finally
            {
                // Runs on every path, including the early returns after alerts, so the edit button
                // is always re-enabled.
                EditCommandIsBusy = false;
                IsBusy = false;
            }
        }

        public override void OnPriceReceived(PriceUpdateModel priceUpdateMessage)
        {
            // The price stream may carry other markets; only updates for this trade's market are
            // applied.
            if (MarketId != priceUpdateMessage.MarketId)
                return;

            DecimalPlaces = priceUpdateMessage.DecimalPlaces;
            BuyPrice = priceUpdateMessage.Buy;
            SellPrice = priceUpdateMessage.Sell;
            PriceId = priceUpdateMessage.PriceId;
            // A Buy trade is valued at the sell quote and any other direction at the buy quote;
            // with buy 101 and sell 100, a Buy position gets Price and CurrentPrice 100.
            Price = TradeDirection == Obberio.Domain.Enums.EnuTradeDirection.Buy ? priceUpdateMessage.Sell : priceUpdateMessage.Buy;
            CurrentPrice = TradeDirection == Obberio.Domain.Enums.EnuTradeDirection.Buy ? priceUpdateMessage.Sell : priceUpdateMessage.Buy;

            ShowStopEst();
            ShowLimitEst();
        }

        /// <summary>
        /// Points away is the gap between open price and stop divided by BetPer, signed so a stop
        /// on the losing side is positive. Sell open 100, stop 105, BetPer 0.5 gives 10; Buy open
        /// 100, stop 95 gives 10. A null OpenPrice makes the results null through nullable
        /// arithmetic.
        /// </summary>
        public override void CalculateStopEst()
        {
            if (StopValue == null || BetPer == null || Price == null)
            {
                StopPointsAway = null;
                StopLoss = null;
                return;
            }

            // IsBuyDirectionSelected is set from the trade's direction in OnTrade, not from user
            // choice on this screen.
            if (!IsBuyDirectionSelected)
            {
                var sellPriceDiff = StopValue - OpenPrice;
                StopPointsAway = sellPriceDiff / BetPer;
                
            }
            else
            {
                var buyPriceDiff = OpenPrice - StopValue;
                StopPointsAway = buyPriceDiff / BetPer;

            }

            StopLoss = this.ToUnrealisedPnl(OpenPrice, StopValue);
        }

        /// <summary>
        /// Mirror of the stop estimate with the signs reversed, so a limit on the profitable side
        /// is positive: Sell open 100, limit 90, BetPer 1 gives 10; Buy open 100, limit 110 gives
        /// 10.
        /// </summary>
        public override void CalculateLimitEst()
        {
            if (LimitValue == null || BetPer == null || Price == null)
            {
                LimitPointsAway = null;
                LimitProfit = null;
                return;
            }

            if (!IsBuyDirectionSelected)
            {
                var buyPriceDiff = OpenPrice - LimitValue;
                LimitPointsAway = buyPriceDiff / BetPer;
            }
            else
            {
                var sellPriceDiff = LimitValue - OpenPrice;
                LimitPointsAway = sellPriceDiff / BetPer;

            }

            LimitProfit = this.ToUnrealisedPnl(OpenPrice, LimitValue);
        }

        /// <summary>
        /// Runs for every emission of the trade query, so a later update overwrites any unsaved
        /// stop or limit entries with the server's values. Being async void, exceptions here are
        /// not observed by the subscriber.
        /// </summary>
        private async void OnTrade(EditTradeModel editTrade)
        {
            // A null trade means the position could not be loaded; the subscription is dropped and
            // the screen closed so no edit can be attempted without an open price.
            if (editTrade == null)
            {
                await this.DisplayAlert(Resources.UnableToLoadPosition_Title, Resources.UnableToLoadPosition_Detail,
                    Resources.AlertMessage_OK);
                tradeObservable?.Dispose();
                tradeObservable = null;
                await this.Close(true);
                return;
            }

            ExecutionAccountId = editTrade.ExecutionAccountId;
            OriginalQuantity = editTrade.Quantity;
            TradeDirection = editTrade.TradeDirection;
            OpenPrice = editTrade.OpenPrice;
            Stop = editTrade.Stop;
            // Seeding the entries from the loaded orders makes OnEdit see no change until the user
            // alters them.
            StopValue = editTrade.Stop?.TriggerPrice;
            Limit = editTrade.Limit;
            LimitValue = editTrade.Limit?.TriggerPrice;
            CurrencyCode = editTrade.CurrencyCode;
            ProductType = editTrade.ProductType;
            Quantity = editTrade.Quantity;
            BottomButtonText = Resources.EditTradeTicketView_EditPosition;
            IsStopAndLimitEntriesVisible = true;
            // Both direction flags are derived from the trade rather than left to the user, since
            // the estimate formulas depend on them.
            IsBuyDirectionSelected = TradeDirection == Obberio.Domain.Enums.EnuTradeDirection.Buy;
            IsSellDirectionSelected = TradeDirection == Obberio.Domain.Enums.EnuTradeDirection.Sell;

            // Called after each non-null trade update, after all trade fields have been loaded.
            SubscribeMessages();
        }

        #endregion
    }
}
