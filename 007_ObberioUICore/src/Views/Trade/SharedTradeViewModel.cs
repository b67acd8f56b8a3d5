/*
 * Base view model for trade tickets that holds a TradeModel and exposes stepper commands to adjust
 * order price, stake, stop value and limit value. Init copies navigation data into the model,
 * UpdatePrice pushes live quotes into it, and subclasses call SetCopyTrade and IsValidStakeSize.
 * Each stepper handler returns early while IsBusy is set or BetPer is null. It then sets IsBusy
 * for the duration of the change and clears it in a finally block. The handlers step prices by
 * BetPer, so BetPer acts as the tick size for every price adjustment.
 */
using FluentValidation;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.UI.Core.Resx;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Trade
{
    /// <summary>
    /// Shared view model between trade order view model and bet view model.
    /// </summary>
    public abstract class SharedTradeViewModel : BaseViewModel
    {
        private TradeModel _model;

        public TradeModel Model
        {
            get
            {
                return _model;
            }
            set
            {
                // The equality check stops a change notification from being raised when the same
                // model is assigned again.
                if (Equals(_model, value))
                {
                    return;
                }

                _model = value;
                OnPropertyChanged(nameof(Model));
            }
        }

        private bool _confirmIsBusy;

        public bool ConfirmIsBusy
        {
            get
            {
                return _confirmIsBusy;
            }
            set
            {
                if (_confirmIsBusy == value)
                {
                    return;
                }

                _confirmIsBusy = value;
                OnPropertyChanged(nameof(ConfirmIsBusy));
            }
        }

        /// <summary>
        /// Market info command.
        /// </summary>
        public ICommand MarketInfoCommand { get; }

        /// <summary>
        /// Command to increase the bet price.
        /// </summary>
        public ICommand OrderPriceIncreaseCommand { get;  }

        /// <summary>
        /// Command to decrease the bet price.
        /// </summary>
        public ICommand OrderPriceDecreaseCommand { get; }

        /// <summary>
        /// Command to increase the bet amount.
        /// </summary>
        public ICommand StakeIncreaseCommand { get; }

        /// <summary>
        /// Command to decrease the bet amount.
        /// </summary>
        public ICommand StakeDecreaseCommand { get; }

        /// <summary>
        /// Command to increase the trigger price to be away from the bet price positively.
        /// </summary>
        public ICommand StopPtAwayIncreaseCommand { get; }

        /// <summary>
        /// Command to decrease the trigger price to be away from the bet price negatively.
        /// </summary>
        public ICommand StopPtAwayDecreaseCommand { get; }

        /// <summary>
        /// Command to increase the limit price difference to the bet price positively.
        /// </summary>
        public ICommand LimitPtAwayIncreaseCommand { get; }

        /// <summary>
        /// Command to decrease the limit price difference to the bet price negatively.
        /// </summary>
        public ICommand LimitPtAwayDecreaseCommand { get; }

        /// <summary>
        /// Starts as true, but the constructor always overwrites it from the feature toggle.
        /// </summary>
        private bool _isForceOpenOptionVisible = true;

        public bool IsForceOpenOptionVisible
        {
            get
            {
                return _isForceOpenOptionVisible;
            }
            set
            {
                if (_isForceOpenOptionVisible == value)
                {
                    return;
                }

                _isForceOpenOptionVisible = value;
                OnPropertyChanged(nameof(IsForceOpenOptionVisible));
            }
        }

        /// <summary>
        /// Minimum stake increase / decrease size.
        /// </summary>
        private int MinStakeSizeDiff => 1;

        /// <summary>
        /// Set by Init. When true, UpdatePrice leaves the source trade's current price untouched.
        /// </summary>
        private bool isMatchedMarket;

        /// <summary>
        /// base class constructor. Initialises the trade model and commands.
        /// </summary>
        protected SharedTradeViewModel(IFeatureToggles featureToggles , TradeModel tradeModel)
        {
            
            IsForceOpenOptionVisible = featureToggles.EnableForceOpenToggle;
            // Each command's can-execute predicate reads IsBusy. The handlers also test IsBusy
            // themselves, so a command invoked during another change does nothing.
            MarketInfoCommand = new Command(async _ => await OnMarketInfoCommand(), _ => !IsBusy);
            OrderPriceIncreaseCommand = new Command(_ => OnOrderPriceIncrease(), _ => !IsBusy);
            OrderPriceDecreaseCommand = new Command(_ => OnOrderPriceDecrease(), _ => !IsBusy);
            StakeIncreaseCommand = new Command(_ => OnStakeIncreaseCommand(), _ => !IsBusy);
            StakeDecreaseCommand = new Command(_ => OnStakeDecreaseCommand(), _ => !IsBusy);
            StopPtAwayIncreaseCommand = new Command(_ => OnStopIncreaseCommand(), _ => !IsBusy);
            StopPtAwayDecreaseCommand = new Command(_ => OnStopDecreaseCommand(), _ => !IsBusy);
            LimitPtAwayIncreaseCommand = new Command(_ => OnLimitPtAwayIncrease(), _ => !IsBusy);
            LimitPtAwayDecreaseCommand = new Command(_ => OnLimitPtAwayDecrease(), _ => !IsBusy);
            // Assigned last, after all commands are created. The handlers dereference Model
            // without checking it.
            Model = tradeModel;
        }

        #region Init 

        /// <summary>
        /// Must run before SetCopyTrade, which reads Model.NavParameter. Quantity is copied only
        /// when a source trade exists with the same product type as the model. Otherwise the model
        /// keeps the quantity it already had.
        /// </summary>
        public void Init(TradeTicketNavParameter navParameter)
        {
            Model.NavParameter = navParameter;
            Model.IsOrder = navParameter.MarketTradeNav.IsOrder;
            Model.SourceTrade = navParameter.MarketTradeNav.SourceTrade;
            if (navParameter.MarketTradeNav.SourceTrade != null &&
                navParameter.MarketTradeNav.SourceTrade.ProductType ==
                Model.ProductType)
            {
                Model.Quantity = navParameter.MarketTradeNav.Quantity;
            }

            Model.TradeDirection = navParameter.MarketTradeNav.RequestedTradeDirection;
            Model.IsDirectionLocked = navParameter.MarketTradeNav.IsDirectionLocked;
            isMatchedMarket = navParameter.MarketTradeNav.IsMatchedMarket;
        }

        #endregion

        #region Increase / Decrease Bet Price

        /// <summary>
        /// Method to increase the bet price.
        /// </summary>
        void OnOrderPriceIncrease()
        {
            // With no order price set, the first increase places the order five ticks beyond the
            // chosen side's price. For example, with BuyPrice 100 and BetPer 0.5 a buy order
            // starts at 102.5. Later presses add one tick, giving 103.
            const int defaultPriceIncrementMultiplier = 5;

            // BetPer null means there is no tick size, so nothing can be stepped.
            if (IsBusy || Model.BetPer == null)
                return;

            IsBusy = true;
            try
            {
                // On failure IsTradeDirectionSelected shows an alert and clears IsBusy, and the
                // finally block clears it again.
                if (!IsTradeDirectionSelected())
                    return;

                // if order price null, perform trailing price calc for order price
                if (Model.OrderPrice == null)
                {
                    Model.OrderPrice = Model.IsBuyDirectionSelected
                        ? Model.BuyPrice + (Model.BetPer * defaultPriceIncrementMultiplier)
                        : Model.SellPrice + (Model.BetPer * defaultPriceIncrementMultiplier);
                }
                else
                    Model.OrderPrice = Model.OrderPrice.Value +
                                       Model.BetPer;


                // The trigger price difference depends on the order price, so it is recomputed
                // after every change.
                Model?.CalculateTriggerPriceDifference();
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Method to decrease the bet price
        /// </summary>
        void OnOrderPriceDecrease()
        {

            if (IsBusy || Model.BetPer == null)
                return;
            IsBusy = true;
            try
            {
                if (!IsTradeDirectionSelected())
                    return;

                if (Model.OrderPrice == null)
                {
                    // Unlike the increase, a decrease from no order price starts just one tick
                    // below the side's price. For example, SellPrice 100 with BetPer 0.5 gives
                    // 99.5.
                    Model.OrderPrice = Model.IsBuyDirectionSelected
                        ? Model.BuyPrice - Model.BetPer
                        : Model.SellPrice - Model.BetPer;
                }
                else
                    Model.OrderPrice = Model.OrderPrice.Value -
                                       Model.BetPer;


                Model?.CalculateTriggerPriceDifference();
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Returns true when either direction is selected. Otherwise it shows an alert, clears
        /// IsBusy and returns false, so callers can simply return.
        /// </summary>
        bool IsTradeDirectionSelected()
        {
            if (Model.IsBuyDirectionSelected || Model.IsSellDirectionSelected)
                return true;

            this.DisplayAlert(Resources.TradeDirectionNotSelected_Title, Resources.TradeDirectionNotSelected_Detail,
                Resources.AlertMessage_OK);
            IsBusy=false;
            return false;
        }
        #endregion

        #region Increase / Decrease Trigger Price

        /// <summary>
        /// Method to increase the trigger pt away price difference.
        /// </summary>
        void OnLimitPtAwayIncrease()
        {
            const int limitValueIncrementMultiplier = 1;

            if (IsBusy || Model.BetPer == null)
                return;

            try
            {
                IsBusy = true;
                if (!IsTradeDirectionSelected())
                    return;

                // if trigger pt away null, perform trailing price calc for trigger away
                if (Model.LimitValue == null)
                {
                    // The first press only seeds the limit, DefaultStopLimitDistance ticks from
                    // Price on the profitable side: above for a buy, below otherwise. With Price
                    // 100, distance 10 and BetPer 0.5, a buy gets 105 and a sell gets 95.
                    Model.LimitValue = Model.TradeDirection == EnuTradeDirection.Buy
                        ? Model.Price + (Model.DefaultStopLimitDistance * Model.BetPer)
                        : Model.Price - (Model.DefaultStopLimitDistance * Model.BetPer);

                    return;
                }

                // After seeding, each press raises the limit by exactly one tick.
                Model.LimitValue = Model.LimitValue +
                    (limitValueIncrementMultiplier * Model.BetPer);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Method to decrease the trigger pt away price difference.
        /// </summary>
        void OnLimitPtAwayDecrease()
        {
            const int limitValueDecrementMultiplier = 1;

            if (IsBusy || Model.BetPer == null)
                return;

            try
            {
                IsBusy = true;
                if (!IsTradeDirectionSelected())
                    return;

                // Decreasing never seeds a limit. With no limit set the press is ignored.
                if (Model.LimitValue == null)
                    return;

                // A zero or negative limit is cleared to null. Otherwise one tick is subtracted
                // only while the value stays strictly above one tick. For example, with BetPer
                // 0.5, a limit of 1.0 drops to 0.5 and then stays at 0.5 on further presses.
                if (Model.LimitValue <= 0)
                    Model.LimitValue = null;
                else if (Model.LimitValue > Model.BetPer * limitValueDecrementMultiplier)
                    Model.LimitValue = Model.LimitValue - (limitValueDecrementMultiplier * Model.BetPer);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Increase / Decrease stake size

        void OnStakeIncreaseCommand()
        {
            // Stakes below 1 grow by 0.01, and others by MinStakeSizeDiff (1). For example, 0.5
            // becomes 0.51, 1 becomes 2, and 2.5 becomes 3.5.
            const decimal increasingStakeThreshold = 1;

            if (IsBusy || Model.BetPer == null)
                return;
            

            try
            {
                IsBusy = true;

                if (!IsTradeDirectionSelected())
                    return;

                // The first press on an empty stake seeds MinQuantity instead of stepping.
                if (Model.Quantity == null)
                {
                    Model.Quantity = Model.MinQuantity;
                    return;
                }

                var stakeSize = (Model.Quantity < increasingStakeThreshold) ? Model.Quantity + 0.01m
                                                                            : Model.Quantity + MinStakeSizeDiff;
                
                // MaxQuantity of 0 means no upper limit. A step past the maximum leaves the
                // quantity unchanged rather than clamping it.
                if (Model.MaxQuantity != 0 && stakeSize > Model.MaxQuantity)
                    return;

                Model.Quantity = stakeSize;
            }
            finally
            {
                IsBusy = false;
            }
        }

        void OnStakeDecreaseCommand()
        {
            const decimal stakeSizeThreshold = 1;
            const decimal stakeSizeDiffThreshold = 1;

            if (IsBusy || Model.BetPer == null)
                return;

            try
            {
                IsBusy = true;

                if (!IsTradeDirectionSelected())
                    return;

                if (Model.Quantity == null)
                {
                    Model.Quantity = Model.MinQuantity;
                    return;
                }

                // The step is 0.01 when the stake is below 1 or exactly 1, and 1 otherwise. So 1
                // becomes 0.99, 2 becomes 1, and 1.5 becomes 0.5.
                var increment = Model.Quantity < stakeSizeThreshold ? 0.01m
                    : Model.Quantity.Equals(stakeSizeDiffThreshold) ? 0.01m
                    : MinStakeSizeDiff;

                var stakeSize = Model.Quantity - increment;

                // A decrease that would fall below MinQuantity is rejected, and the stake keeps
                // its value.
                if (stakeSize < Model.MinQuantity)
                    return;

                Model.Quantity = stakeSize;
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Increment / Decrement stop value

        void OnStopIncreaseCommand()
        {
            const int stopValueIncrementMultiplier = 1;

            if (IsBusy || Model.BetPer == null)
                return;

            try
            {
                IsBusy = true;

                if (!IsTradeDirectionSelected())
                    return;

                // if stopvalue null, perform trailing price calc for stop price
                if (Model.StopValue == null)
                {
                    // The first press seeds the stop DefaultStopLimitDistance ticks on the losing
                    // side: below Price for a buy, above it otherwise. With Price 100, distance 10
                    // and BetPer 0.5, a buy gets 95 and a sell gets 105.
                    Model.StopValue = Model.TradeDirection == EnuTradeDirection.Buy
                        ? Model.Price - (Model.DefaultStopLimitDistance * Model.BetPer)
                        : Model.Price + (Model.DefaultStopLimitDistance * Model.BetPer);

                    return;
                }

                Model.StopValue = Model.StopValue +
                    (stopValueIncrementMultiplier * Model.BetPer);
            }
            finally
            {
                IsBusy = false;
            }
        }

        void OnStopDecreaseCommand()
        {
            // The decrease seeds the stop with a fixed 20 ticks instead of
            // DefaultStopLimitDistance. With Price 100 and BetPer 0.5 a buy gets 90.
            const int defaultTrailingStop = 20;
            const int stopValueDecrementMultiplier = 1;

            if (IsBusy || Model.BetPer == null)
                return;

            try
            {
                IsBusy = true;

                if (!IsTradeDirectionSelected())
                    return;

                // if stopvalue null, perform trailing price calc for stop price
                if (Model.StopValue == null)
                {
                    Model.StopValue = Model.TradeDirection == EnuTradeDirection.Buy
                        ? Model.Price - (defaultTrailingStop * Model.BetPer)
                        : Model.Price + (defaultTrailingStop * Model.BetPer);

                    return;
                }

                // A stop at or below zero is cleared to null on the next decrease.
                if (Model.StopValue <= 0)
                {
                    Model.StopValue = null;
                    return;
                }

                // Because the test is >=, the stop can reach exactly zero. For example, with
                // BetPer 0.5 a stop of 0.5 becomes 0, and the following press clears it to null.
                if (Model.StopValue >= (stopValueDecrementMultiplier * Model.BetPer))
                    Model.StopValue = Model.StopValue - (stopValueDecrementMultiplier * Model.BetPer);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Update Price

        /// <summary>
        /// Buy and Sell are overwritten only when the update carries them, so the last known quote
        /// survives a partial update. Price id, change, high, low and decimal places are copied
        /// even when absent.
        /// </summary>
        public void UpdatePrice(PriceUpdateModel priceUpdateMessage)
        {
            Model.DecimalPlaces = priceUpdateMessage.DecimalPlaces;
            if (priceUpdateMessage.Buy.HasValue)
                Model.BuyPrice = priceUpdateMessage.Buy;

            if (priceUpdateMessage.Sell.HasValue)
                Model.SellPrice = priceUpdateMessage.Sell;

            Model.PriceId = priceUpdateMessage.PriceId;
            Model.PriceChange = priceUpdateMessage.Change;
            Model.High = priceUpdateMessage.High;
            Model.Low = priceUpdateMessage.Low;

            // An open position is valued at the opposite side of the market: a buy trade takes the
            // Sell quote and a sell trade takes the Buy quote. This happens even when that side is
            // missing from the update.
            if (Model.SourceTrade != null && !isMatchedMarket)
                Model.SourceTrade.CurrentPrice = Model.SourceTrade.TradeDirection == EnuTradeDirection.Buy
                    ? priceUpdateMessage.Sell
                    : priceUpdateMessage.Buy;
        }

        #endregion

        /// <summary>
        /// Does nothing on a Standard page. On other page types it needs Init to have run and a
        /// non-null source trade, because it reads the source trade's ProductType.
        /// </summary>
        protected void SetCopyTrade()
        {
            if (Model.MarketTradePageType == MarketTradePageType.Standard)
                return;

            Model.IsOrder = Model.NavParameter.MarketTradeNav.IsOrder;
            Model.OrderPrice = Model.NavParameter.MarketTradeNav.OrderPrice;
            Model.MarketName = Model.NavParameter.MarketTradeNav.MarketName;
            if (Model.ProductType == Model.NavParameter.MarketTradeNav.SourceTrade.ProductType)
                Model.Quantity = Model.NavParameter.MarketTradeNav.Quantity;

            // On an Inverse page the source trade's limit becomes this ticket's stop and its stop
            // becomes the limit.
            if (Model.MarketTradePageType == MarketTradePageType.Inverse)
            {
                Model.StopValue = Model.NavParameter.MarketTradeNav.LimitPrice;
                Model.LimitValue = Model.NavParameter.MarketTradeNav.StopPrice;
            }
        }

        async Task OnMarketInfoCommand()
        {
            // Without a market id the user gets an alert and no navigation happens.
            if (String.IsNullOrEmpty(Model.MarketId))
            {
                await this.DisplayAlert(Resources.SharedTradeViewModel_MissingMarketInfoTitle,
                    Resources.SharedTradeViewModel_MissingMarketInfoDescription, Resources.AlertMessage_OK);
                return;
            }

            await this.Show<MarketInfoViewModel>(new MarketInfoViewModel.NavParameter
            {
                MarketId = Model.MarketId,
                MarketName = Model.MarketName
            }, true, true);
        }

        /// <summary>
        /// Checks run in a fixed order: missing stake, below minimum, not positive, above maximum.
        /// The first failing check returns false and shows its alert only when showMsg is true.
        /// </summary>
        protected bool IsValidStakeSize(bool showMsg)
        {
            if (Model.Quantity == null)
            {
                if (showMsg)
                    this.DisplayAlert(Resources.Information_Title, Resources.EnterStakeSize, Resources.AlertMessage_OK);
                return false;
            }

            // Rejects any stake below MinQuantity. A stake exactly equal to the minimum passes.
            if (Model.Quantity != Model.MinQuantity && !(Model.Quantity > Model.MinQuantity))
            {
                if (showMsg)
                    this.DisplayAlert(Resources.Information_Title,
                        String.Format(Resources.StakeSizeLessThanMin, Model.MinQuantity),
                        Resources.AlertMessage_OK);
                return false;
            }

            // Catches zero or negative stakes that pass the minimum check, such as when
            // MinQuantity is zero or less.
            if (Model.Quantity <= 0)
            {
                if (showMsg)
                    this.DisplayAlert(Resources.Information_Title, Resources.StakeSizeCannotBeNegative,
                        Resources.AlertMessage_OK);
                return false;
            }

            // As in the increase handler, a MaxQuantity of 0 disables the upper bound.
            if (Model.MaxQuantity != 0 && !(Model.Quantity <= Model.MaxQuantity))
            {
                if (showMsg)
                    this.DisplayAlert(Resources.Information_Title,
                        String.Format(Resources.StakeSizeGreaterThanMax, Model.MaxQuantity), Resources.AlertMessage_OK);
                return false;
            }

            return true;
        }
    }
}
