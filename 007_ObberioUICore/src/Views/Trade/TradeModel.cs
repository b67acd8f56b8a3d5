namespace Obberio.UI.Core.Views.Trade
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Input;
    using Obberio.Domain.DomainEntities;
    using Obberio.Domain.Enums;
    using Obberio.Domain.Extensions;
    using Obberio.UI.Core.Resx;
    using Obberio.UI.Core.Views.UniversalTrade;
    using Xamarin.Forms;

    /// <summary>
    /// The trade model.
    /// </summary>
    public class TradeModel : IProfitable, INotifyPropertyChanged
    {
        #region Fields

        private TradeItemViewModel sourceTrade;
        private string fromGroupId;
        private bool isForceOpen = true;
        private string marketId;
        private MarketTradePageType marketTradePageType;
        private bool isDirectionLocked;
        private string copyTradeId;
        private string inverseTradeId;
        private bool isBusy;
        private decimal? betPer;
        private decimal? quantityConversionFactor;
        private string currencyCode;
        private decimal? maxQuantity;
        private decimal? minQuantity;
        private bool isExecuteButtonVisible = true;
        private bool isOrder;
        private OrderType? orderType = Obberio.Domain.Enums.OrderType.MarketBetting;
        private string priceId;
        private decimal? buyPrice;
        private decimal? sellPrice;
        private int? decimalPlaces;
        private decimal? openPrice;
        private decimal? currentPrice;
        private decimal? priceChange;
        private decimal? high;
        private decimal? low;
        private string marketName;
        /// <summary>
        /// Starts with no direction, so Price and every value derived from it stay null until Buy
        /// or Sell is chosen.
        /// </summary>
        private EnuTradeDirection tradeDirection = EnuTradeDirection.None;
        private decimal? stopValue;
        private decimal? limitValue;
        private bool isChallengeTrade;
        private ProductType productType;
        private ICommand buyDirectionSelectedCommand;
        private ICommand sellDirectionSelectedCommand;
        private decimal? quantity;
        private decimal? orderPrice;
        private TradeTicketNavParameter navParameter;
        private decimal? triggerPriceDistance;

        #endregion

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region Properties

        /// <summary>
        /// Gets or  sets the source trade.
        /// </summary>
        /// <value>
        /// The source trade.
        /// </value>
        public TradeItemViewModel SourceTrade
        {
            get => this.sourceTrade;
            set
            {
                if (Equals(this.sourceTrade, value))
                {
                    return;
                }

                this.sourceTrade = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the group identifier from where the Modal is invoked. Used for the purpose of
        /// displaying back button where it was invoked contextually from.
        /// </summary>
        /// <value>
        /// The group identifier.
        /// </value>
        public string FromGroupId
        {
            get => this.fromGroupId;
            set
            {
                // Ordinal comparison, as in the other string setters: a change of case counts as a
                // change, and null and empty are different values.
                if (string.Equals(this.fromGroupId, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.fromGroupId = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets if the force open toggle should be on.
        /// </summary>
        /// <value>
        /// If the force open toggle should be on.
        /// </value>
        public bool IsForceOpen
        {
            get => this.isForceOpen;
            set
            {
                if (this.isForceOpen == value)
                {
                    return;
                }

                this.isForceOpen = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the market ID.
        /// </summary>
        /// <value>
        /// The market ID.
        /// </value>
        public string MarketId
        {
            get => this.marketId;
            set
            {
                if (string.Equals(this.marketId, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.marketId = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the default stop price distance in points.
        /// </summary>
        /// <value>
        /// The default stop price distance.
        /// </value>
        public decimal DefaultStopLimitDistance => 20;

        /// <summary>
        /// Gets the default trigger price distance.
        /// </summary>
        /// <value>
        /// The default trigger price distance.
        /// </value>
        public decimal DefaultOrderPriceDistance => 1;

        /// <summary>
        /// Gets or sets the type of the market trade page.
        /// </summary>
        /// <value>
        /// The type of the market trade page.
        /// </value>
        public MarketTradePageType MarketTradePageType
        {
            get => this.marketTradePageType;
            set
            {
                if (this.marketTradePageType == value)
                {
                    return;
                }

                this.marketTradePageType = value;
                // IsCopyOrInverse is derived from this value and has no setter of its own to raise
                // it.
                this.OnPropertyChanged(nameof(this.IsCopyOrInverse));
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether gets or sets identifier that
        /// indicates the trade direction will be locked, and the direction toggle
        /// buttons for the trade will be disabled..
        /// </summary>
        /// <value>
        /// If the direction is locked.
        /// </value>
        public bool IsDirectionLocked
        {
            get => this.isDirectionLocked;
            set
            {
                if (this.isDirectionLocked == value)
                {
                    return;
                }

                this.isDirectionLocked = value;

                // Raised so that bound direction buttons re-read the commands, whose execute body
                // checks the lock.
                this.OnPropertyChanged(nameof(this.BuyDirectionSelectedCommand));
                this.OnPropertyChanged(nameof(this.SellDirectionSelectedCommand));
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the copy trader identifier, when the
        /// trade ticket is navigated via copy trade.
        /// </summary>
        /// <value>
        /// The Trade Id.
        /// </value>
        public string CopyTradeId
        {
            get => this.copyTradeId;
            set
            {
                if (string.Equals(this.copyTradeId, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.copyTradeId = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the inverse trader identifier, when the
        /// trade ticket is navigated via inverse trade.
        /// </summary>
        /// <value>
        /// The Trade Id.
        /// </value>
        public string InverseTradeId
        {
            get => this.inverseTradeId;
            set
            {
                if (string.Equals(this.inverseTradeId, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.inverseTradeId = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets a value indicating whether its currently processing of copying or inverting the trade.
        /// </summary>
        /// <value>
        /// Its currently processing of copying or inverting the trade.
        /// </value>
        public bool IsCopyOrInverse => this.MarketTradePageType != MarketTradePageType.Normal;

        /// <summary>
        /// Gets or sets a value indicating whether gets or sets if its changing direction, quantity, stop and/or limit.
        /// </summary>
        /// <value>
        /// If its changing direction, quantity, stop and/or limit.
        /// </value>
        public bool IsBusy
        {
            get => this.isBusy;
            set
            {
                if (this.isBusy == value)
                {
                    return;
                }

                this.isBusy = value;
                // The commands' CanExecute depends on IsBusy, so their names are raised for bound
                // controls to re-read them.
                this.OnPropertyChanged(nameof(this.BuyDirectionSelectedCommand));
                this.OnPropertyChanged(nameof(this.SellDirectionSelectedCommand));
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the bet[s] points coefficient.
        /// </summary>
        /// <value>
        /// The bet[s] size.
        /// </value>
        public decimal? BetPer
        {
            get => this.betPer;
            set
            {
                if (Equals(this.betPer, value))
                {
                    return;
                }

                this.betPer = value;
                // Only the points-away values and their texts are raised. TriggerPriceDistance is
                // not recalculated when BetPer changes.
                this.OnPropertyChanged(nameof(this.LimitPointsAway));
                this.OnPropertyChanged(nameof(this.LimitText));
                this.OnPropertyChanged(nameof(this.StopPointsAway));
                this.OnPropertyChanged(nameof(this.StopText));
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the quantity conversion factor.
        /// </summary>
        /// <value>
        /// The quantity conversion factor.
        /// </value>
        public decimal? QuantityConversionFactor
        {
            get => this.quantityConversionFactor;
            set
            {
                if (Equals(this.quantityConversionFactor, value))
                {
                    return;
                }

                this.quantityConversionFactor = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the currency code.
        /// </summary>
        /// <value>
        /// The currency.
        /// </value>
        public string CurrencyCode
        {
            get => this.currencyCode;
            set
            {
                if (string.Equals(this.currencyCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.currencyCode = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the max bet.
        /// </summary>
        /// <value>
        /// The maximum bet.
        /// </value>
        public decimal? MaxQuantity
        {
            get => this.maxQuantity;
            set
            {
                if (Equals(this.maxQuantity, value))
                {
                    return;
                }

                this.maxQuantity = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the min quantity.
        /// </summary>
        /// <value>
        /// The minimum quantity.
        /// </value>
        public decimal? MinQuantity
        {
            get => this.minQuantity;
            set
            {
                if (Equals(this.minQuantity, value))
                {
                    return;
                }

                this.minQuantity = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the execute button text.
        /// </summary>
        /// <value>
        /// Its placing order or trade.
        /// </value>
        public string ExecuteButtonText => this.IsOrder ? Resources.TradeTicketView_PlaceOrder : Resources.TradeTicketView_PlaceTrade;

        /// <summary>
        /// Gets or sets a value indicating whether gets or set if execute button should be visible.
        /// </summary>
        /// <value>
        /// If execute button should be visible.
        /// </value>
        public bool IsExecuteButtonVisible
        {
            get => this.isExecuteButtonVisible;
            set
            {
                if (this.isExecuteButtonVisible == value)
                {
                    return;
                }

                this.isExecuteButtonVisible = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether gets or set if the trade is Order.
        /// </summary>
        /// <value>
        /// If its an Order.
        /// </value>
        public bool IsOrder
        {
            get => this.isOrder;
            set
            {
                if (this.isOrder == value)
                {
                    return;
                }

                this.isOrder = value;
                this.OnPropertyChanged(nameof(this.ExecuteButtonText));
                this.OnPropertyChanged(nameof(this.IsStopValid));
                this.OnPropertyChanged(nameof(this.IsLimitValid));

                this.OnPropertyChanged(nameof(this.Price));
                this.OnPropertyChanged(nameof(this.StopLoss));
                this.OnPropertyChanged(nameof(this.LimitPointsAway));
                this.OnPropertyChanged(nameof(this.LimitText));
                this.OnPropertyChanged(nameof(this.LimitProfit));
                this.OnPropertyChanged(nameof(this.StopPointsAway));
                this.OnPropertyChanged(nameof(this.StopText));
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the type of the order.
        /// </summary>
        /// <value>
        /// The order type.
        /// </value>
        public OrderType? OrderType
        {
            get => this.orderType;
            set
            {
                if (Equals(this.orderType, value))
                {
                    return;
                }

                this.orderType = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the price identifier, if the trade is a stream price.
        /// </summary>
        /// <value>
        /// The price identifier.
        /// </value>
        public string PriceId
        {
            get => this.priceId;
            set
            {
                if (string.Equals(this.priceId, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.priceId = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the buy current.
        /// </summary>
        /// <value>
        /// The buy current.
        /// </value>
        public decimal? BuyPrice
        {
            get => this.buyPrice;
            set
            {
                // Object.Equals on boxed decimals compares values, so 1.5 and 1.50 count as equal
                // and raise nothing. The same holds in the other decimal setters.
                if (Equals(this.buyPrice, value))
                {
                    return;
                }

                this.buyPrice = value;
                // Every value read from Price or the live prices is raised here, since none of
                // them is stored.
                this.OnPropertyChanged(nameof(this.IsStopValid));
                this.OnPropertyChanged(nameof(this.IsLimitValid));

                this.OnPropertyChanged(nameof(this.Price));
                this.OnPropertyChanged(nameof(this.StopLoss));
                this.OnPropertyChanged(nameof(this.LimitPointsAway));
                this.OnPropertyChanged(nameof(this.LimitText));
                this.OnPropertyChanged(nameof(this.LimitProfit));
                this.OnPropertyChanged(nameof(this.StopPointsAway));
                this.OnPropertyChanged(nameof(this.StopText));
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the sell price.
        /// </summary>
        /// <value>
        /// The sell price.
        /// </value>
        public decimal? SellPrice
        {
            get => this.sellPrice;
            set
            {
                if (Equals(this.sellPrice, value))
                {
                    return;
                }

                this.sellPrice = value;
                this.OnPropertyChanged(nameof(this.IsStopValid));
                this.OnPropertyChanged(nameof(this.IsLimitValid));

                this.OnPropertyChanged(nameof(this.Price));
                this.OnPropertyChanged(nameof(this.StopLoss));
                this.OnPropertyChanged(nameof(this.LimitPointsAway));
                this.OnPropertyChanged(nameof(this.LimitText));
                this.OnPropertyChanged(nameof(this.LimitProfit));
                this.OnPropertyChanged(nameof(this.StopPointsAway));
                this.OnPropertyChanged(nameof(this.StopText));
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the decimal places.
        /// </summary>
        /// <value>
        /// The decimal places.
        /// </value>
        public int? DecimalPlaces
        {
            get => this.decimalPlaces;
            set
            {
                if (Equals(this.decimalPlaces, value))
                {
                    return;
                }

                this.decimalPlaces = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the open price.
        /// </summary>
        /// <value>
        /// The open price.
        /// </value>
        public decimal? OpenPrice
        {
            get => this.openPrice;
            set
            {
                if (Equals(this.openPrice, value))
                {
                    return;
                }

                this.openPrice = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the current price.
        /// </summary>
        /// <value>
        /// The current price.
        /// </value>
        public decimal? CurrentPrice
        {
            get => this.currentPrice;
            set
            {
                if (Equals(this.currentPrice, value))
                {
                    return;
                }

                this.currentPrice = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the price change.
        /// </summary>
        /// <value>
        /// The price change.
        /// </value>
        public decimal? PriceChange
        {
            get => this.priceChange;
            set
            {
                if (Equals(this.priceChange, value))
                {
                    return;
                }

                this.priceChange = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the high.
        /// </summary>
        /// <value>
        /// The high.
        /// </value>
        public decimal? High
        {
            get => this.high;
            set
            {
                if (Equals(this.high, value))
                {
                    return;
                }

                this.high = value;

                this.OnPropertyChanged(nameof(this.HighDisplay));
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the low.
        /// </summary>
        /// <value>
        /// The low.
        /// </value>
        public decimal? Low
        {
            get => this.low;
            set
            {
                if (Equals(this.low, value))
                {
                    return;
                }

                this.low = value;

                this.OnPropertyChanged(nameof(this.LowDisplay));
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the high display.
        /// </summary>
        /// <value>
        /// The high display.
        /// </value>
        public string HighDisplay => this.High?.ToString("G") ?? string.Empty;

        /// <summary>
        /// Gets the low display.
        /// </summary>
        /// <value>
        /// The low display.
        /// </value>
        public string LowDisplay => this.Low?.ToString("G") ?? string.Empty;

        /// <summary>
        /// Gets or sets the name of the market.
        /// </summary>
        /// <value>
        /// The name of the market.
        /// </value>
        public string MarketName
        {
            get => this.marketName;
            set
            {
                if (string.Equals(this.marketName, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.marketName = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets a value indicating whether the sell trade direction is selected.
        /// </summary>
        /// <value>
        /// Have direction set to sell.
        /// </value>
        public bool IsSellDirectionSelected => this.TradeDirection == EnuTradeDirection.Sell;

        /// <summary>
        /// Gets a value indicating whether the buy trade direction is selected.
        /// </summary>
        /// <value>
        /// Have direction set to buy.
        /// </value>
        public bool IsBuyDirectionSelected => this.TradeDirection == EnuTradeDirection.Buy;

        /// <summary>
        /// Gets or sets the trade direction.
        /// </summary>
        /// <value>
        /// The trade direction.
        /// </value>
        public EnuTradeDirection TradeDirection
        {
            get => this.tradeDirection;
            set
            {
                if (this.tradeDirection == value)
                {
                    return;
                }

                this.tradeDirection = value;
                this.OnPropertyChanged(nameof(this.IsSellDirectionSelected));
                this.OnPropertyChanged(nameof(this.StopLoss));
                this.OnPropertyChanged(nameof(this.LimitPointsAway));
                this.OnPropertyChanged(nameof(this.LimitText));
                this.OnPropertyChanged(nameof(this.LimitProfit));
                this.OnPropertyChanged(nameof(this.StopPointsAway));
                this.OnPropertyChanged(nameof(this.StopText));
                this.OnPropertyChanged(nameof(this.IsBuyDirectionSelected));
                this.OnPropertyChanged(nameof(this.IsStopValid));
                this.OnPropertyChanged(nameof(this.IsLimitValid));

                this.OnPropertyChanged(nameof(this.Price));
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the stop value.
        /// </summary>
        /// <value>
        /// The stop value.
        /// </value>
        public decimal? StopValue
        {
            get => this.stopValue;
            set
            {
                if (Equals(this.stopValue, value))
                {
                    return;
                }

                this.stopValue = value;
                this.OnPropertyChanged(nameof(this.IsStopValid));
                this.OnPropertyChanged(nameof(this.StopTriggerPrice));
                this.OnPropertyChanged(nameof(this.StopLoss));
                this.OnPropertyChanged(nameof(this.StopPointsAway));
                this.OnPropertyChanged(nameof(this.StopText));
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the limit value.
        /// </summary>
        /// <value>
        /// The limit value.
        /// </value>
        public decimal? LimitValue
        {
            get => this.limitValue;
            set
            {
                if (Equals(this.limitValue, value))
                {
                    return;
                }

                this.limitValue = value;
                this.OnPropertyChanged(nameof(this.LimitPointsAway));
                this.OnPropertyChanged(nameof(this.LimitText));
                this.OnPropertyChanged(nameof(this.LimitTriggerPrice));
                this.OnPropertyChanged(nameof(this.LimitProfit));
                this.OnPropertyChanged(nameof(this.IsLimitValid));
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the trade is challenge point.
        /// </summary>
        /// <value>
        /// If the trade is challenge point.
        /// </value>
        public bool IsChallengeTrade
        {
            get => this.isChallengeTrade;
            set
            {
                if (this.isChallengeTrade == value)
                {
                    return;
                }

                this.isChallengeTrade = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets a value indicating whether the stop is valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if valid; otherwise, <c>false</c>.
        /// </value>
        public bool IsStopValid => this.ValidateStop();

        /// <summary>
        /// Gets the stop trigger price.
        /// </summary>
        /// <value>
        /// The stop trigger price.
        /// </value>
        public Decimal? StopTriggerPrice => this.StopValue;

        /// <summary>
        /// Gets or sets the type of the product, maps to the quote a live price connection.
        /// </summary>
        /// <value>
        /// The type of the product.
        /// </value>
        public ProductType ProductType
        {
            get => this.productType;
            set
            {
                if (this.productType == value)
                {
                    return;
                }

                this.productType = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the stop-loss.
        /// </summary>
        /// <value>
        /// The stop-loss.
        /// </value>
        public decimal? StopLoss
        {
            get
            {
                var negativeValue = -1;
                if (this.TradeDirection == EnuTradeDirection.Buy)
                {
                    return this.GetProfitOrLoss(this.Price, this.StopTriggerPrice);
                }
                else if (this.IsSellDirectionSelected)
                {
                    // For sell, the prices are passed the other way round and the result is
                    // negated. With direction None, or when Price or the stop is missing, the
                    // value is null.
                    return this.GetProfitOrLoss(this.StopTriggerPrice, this.Price) * negativeValue;
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the limit points away.
        /// </summary>
        /// <value>
        /// The limit points away.
        /// </value>
        public decimal? LimitPointsAway
        {
            get
            {
                if (this.IsBuyDirectionSelected)
                {
                    // For Buy, LIMIT = TriggerPrice - enterPrice.
                    // For Sell, LIMIT = enterPrice - LimitTriggerPrice
                    var pointsAway = this.LimitValue - this.Price;
                    var betPoints = this.BetPer;
                    // A null operand gives null. Example: buy at 100.5 with limit 102.5 and BetPer
                    // 0.5 gives 2 / 0.5 = 4 points. A BetPer of zero throws DivideByZeroException.
                    return pointsAway / betPoints;
                }
                else if (this.IsSellDirectionSelected)
                {
                    var pointsAway = this.Price - this.LimitValue;
                    var betPoints = this.BetPer;
                    return pointsAway / betPoints;
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the limit trigger price.
        /// </summary>
        /// <value>
        /// The limit trigger price.
        /// </value>
        public Decimal? LimitTriggerPrice => this.LimitValue;

        /// <summary>
        /// Gets the limit profit.
        /// </summary>
        /// <value>
        /// The limit profit.
        /// </value>
        public decimal? LimitProfit
        {
            get
            {
                if (this.TradeDirection == EnuTradeDirection.Buy)
                {
                    return this.GetProfitOrLoss(this.Price, this.LimitTriggerPrice);
                }
                else if (this.IsSellDirectionSelected)
                {
                    // Both directions pass the same argument order, unlike StopLoss.
                    return this.GetProfitOrLoss(this.Price, this.LimitTriggerPrice);
                }

                return null;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the limit is valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if valid; otherwise, <c>false</c>.
        /// </value>
        public bool IsLimitValid => this.ValidateLimit();

        /// <summary>
        /// Gets the stop points away.
        /// </summary>
        /// <value>
        /// The stop points away.
        /// </value>
        public decimal? StopPointsAway
        {
            get
            {
                if (this.IsBuyDirectionSelected)
                {
                    // For buy, STOP = enterPrice - TriggerPrice
                    // For sell, STOP = TriggerPrice - enterPrice
                    var pointsAway = this.Price - this.StopValue;
                    var betPoints = this.BetPer;
                    // Positive while the stop sits on the losing side of the entry. Example: buy
                    // at 100 with stop 95 and BetPer 0.5 gives 5 / 0.5 = 10 points; sell at 100
                    // with stop 103 and BetPer 1 gives 3. A BetPer of zero throws
                    // DivideByZeroException.
                    return pointsAway / betPoints;
                }
                else if (this.IsSellDirectionSelected)
                {
                    var pointsAway = this.StopValue - this.Price;
                    var betPoints = this.BetPer;
                    return pointsAway / betPoints;
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the buy direction selected command.
        /// </summary>
        /// <value>
        /// The buy direction selected command.
        /// </value>
        public ICommand BuyDirectionSelectedCommand => this.buyDirectionSelectedCommand ?? (this.buyDirectionSelectedCommand = new Command(
                                                           () =>
                                                           {
                                                               // Repeats the IsBusy check and adds the lock,
                                                               // because ICommand.Execute can be called without
                                                               // consulting CanExecute, and CanExecute does not
                                                               // look at the lock.
                                                               if (this.IsBusy || this.IsDirectionLocked)
                                                               {
                                                                   return;
                                                               }

                                                               this.TradeDirection = EnuTradeDirection.Buy;
                                                           },
                                                           () => !this.IsBusy));

        /// <summary>
        /// Gets the sell direction selected command.
        /// </summary>
        /// <value>
        /// The sell direction selected command.
        /// </value>
        public ICommand SellDirectionSelectedCommand => this.sellDirectionSelectedCommand ?? (this.sellDirectionSelectedCommand = new Command(
                                                            () =>
                                                            {
                                                                // Same guard as the buy command, for the same
                                                                // reason.
                                                                if (this.IsBusy || this.IsDirectionLocked)
                                                                {
                                                                    return;
                                                                }

                                                                this.TradeDirection = EnuTradeDirection.Sell;
                                                            },
                                                            () => !this.IsBusy));

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        /// <value>
        /// The quantity.
        /// </value>
        public decimal? Quantity
        {
            get => this.quantity;
            set
            {
                if (Equals(this.Quantity, value))
                {
                    return;
                }

                this.quantity = value;

                if (this.Quantity.HasValue && this.MaxQuantity.HasValue && this.MaxQuantity != 0 && this.Quantity.Value > this.MaxQuantity.Value)
                {
                    // Re-enters this setter with the cap. The inner call stores and notifies, then
                    // the outer call notifies again, so listeners see Quantity raised twice.
                    // Example: MaxQuantity 50 and an assigned 80 ends as 50. Only the upper bound
                    // is applied here, and lowering MaxQuantity later does not re-clamp an
                    // existing quantity.
                    this.Quantity = this.MaxQuantity;
                }

                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the execution price.
        /// </summary>
        /// <value>
        /// The execution price.
        /// </value>
        public decimal? Price
        {
            get
            {
                // An order uses the order price whatever the direction. A market trade uses
                // BuyPrice for Buy and SellPrice for Sell. With no direction it is null, which
                // makes every points-away and profit value null too.
                if (this.IsOrder)
                {
                    return this.OrderPrice;
                }

                return this.TradeDirection switch
                {
                    EnuTradeDirection.Buy => this.BuyPrice,
                    EnuTradeDirection.Sell => this.SellPrice,
                    _ => null
                };
            }
        }

        /// <summary>
        /// Gets or sets the order price.
        /// </summary>
        public decimal? OrderPrice
        {
            get => this.orderPrice;
            set
            {
                if (Equals(this.OrderPrice, value))
                {
                    return;
                }

                this.orderPrice = value;
                // Recalculated before the other notifications, so TriggerPriceDistance is already
                // current when they are raised.
                this.CalculateTriggerPriceDifference();
                this.OnPropertyChanged(nameof(this.IsStopValid));
                this.OnPropertyChanged(nameof(this.IsLimitValid));

                this.OnPropertyChanged(nameof(this.Price));
                this.OnPropertyChanged(nameof(this.StopLoss));
                this.OnPropertyChanged(nameof(this.LimitPointsAway));
                this.OnPropertyChanged(nameof(this.LimitText));
                this.OnPropertyChanged(nameof(this.LimitProfit));
                this.OnPropertyChanged(nameof(this.StopPointsAway));
                this.OnPropertyChanged(nameof(this.StopText));
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Distance of the order price from the live price in points, kept in step with OrderPrice
        /// by CalculateTriggerPriceDifference.
        /// </summary>
        public decimal? TriggerPriceDistance
        {
            get => this.triggerPriceDistance;
            set
            {
                if (Equals(this.TriggerPriceDistance, value))
                {
                    return;
                }

                this.triggerPriceDistance = value;
                // CalculateTriggerPriceDifference assigns this property again. When BuyPrice,
                // SellPrice and OrderPrice are all known, the value set here is replaced by the
                // one derived from the order price. The nested set then finds an equal value and
                // returns, so the recursion ends after one extra pass. The assigned value stays
                // only while one of those prices is missing.
                this.CalculateTriggerPriceDifference();
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the navigation parameter.
        /// </summary>
        /// <value>
        /// The navigation parameter.
        /// </value>
        public TradeTicketNavParameter NavParameter
        {
            get => this.navParameter;
            set
            {
                if (Equals(this.navParameter, value))
                {
                    return;
                }

                this.navParameter = value;
                // Assigning null after a non-null value raises this notification and then throws
                // NullReferenceException on the next line, because the parameter and its
                // MarketTradeNav are read without a check.
                this.OnPropertyChanged();

                // A missing source trade makes this comparison false. The quantity is copied only
                // when the source trade exists and its product type equals the one already on this
                // model, so ProductType has to be set before NavParameter.
                if (this.navParameter.MarketTradeNav.SourceTrade?.ProductType == this.ProductType)
                {
                    this.Quantity = this.navParameter.MarketTradeNav.Quantity;
                }

                // The OrderPrice setter calculates the trigger distance here, using BuyPrice and
                // SellPrice from before this parameter, since those are assigned further down. It
                // is calculated again once the prices and direction below are in place.
                this.OrderPrice = this.navParameter.MarketTradeNav.OrderPrice;
                this.StopValue = this.navParameter.MarketTradeNav.StopPrice;
                this.LimitValue = this.navParameter.MarketTradeNav.LimitPrice;
                // IsOrder comes after the levels, so when it flips, Price and every stop and limit
                // value are raised again against the order price.
                this.IsOrder = this.navParameter.MarketTradeNav.IsOrder;

                this.MarketId = this.navParameter.MarketDetail.MarketId;
                this.PriceId = this.navParameter.MarketTradeNav.PriceId;
                this.FromGroupId = this.navParameter.MarketTradeNav.FromGroupId;
                this.BuyPrice = this.navParameter.MarketTradeNav.CurrentBuy;
                this.SellPrice = this.navParameter.MarketTradeNav.CurrentSell;
                this.MarketName = this.navParameter.MarketDetail.Name;
                this.MarketTradePageType = this.navParameter.MarketTradeNav.MarketTradePageType;

                this.IsDirectionLocked = this.navParameter.MarketTradeNav.IsDirectionLocked;
                // The direction is applied last, so its notifications recompute Price, points
                // away, profit and validity with all the new prices and levels in place. Setting
                // it directly ignores IsDirectionLocked; the lock only stops the two commands.
                this.TradeDirection = this.navParameter.MarketTradeNav.RequestedTradeDirection;
                this.CalculateTriggerPriceDifference();

                this.CopyTradeId = this.navParameter.MarketTradeNav.CopyTradeId;
                this.InverseTradeId = this.navParameter.MarketTradeNav.InverseTradeId;
            }
        }

        /// <summary>
        /// Gets display string for when the market modal is open with sl or tp enabled.
        /// </summary>
        /// <value>
        /// The stop points away with two decimals followed by a space, or empty when unknown.
        /// </value>
        private string StopText => this.StopPointsAway?.ToString("N2") != null ? this.StopPointsAway?.ToString("N2") + " " : string.Empty;

        /// <summary>
        /// Gets display string for when the market modal is open with sl or tp enabled.
        /// </summary>
        /// <value>
        /// The limit points away with two decimals followed by a space, or empty when unknown.
        /// </value>
        private string LimitText => this.LimitPointsAway?.ToString("N2") != null ? this.LimitPointsAway?.ToString("N2") + " " : string.Empty;

        /// <summary>
        /// Calculates the trigger price difference.
        /// </summary>
        public void CalculateTriggerPriceDifference()
        {
            // Returns without touching TriggerPriceDistance when a price is missing, so any
            // earlier value stays. Changes to BuyPrice, SellPrice, TradeDirection or BetPer do not
            // call this; only the OrderPrice and TriggerPriceDistance setters and outside callers
            // do.
            if (this.BuyPrice is null ||
                this.SellPrice is null ||
                this.OrderPrice is null)
            {
                return;
            }

            // Any direction other than Buy, None included, measures from SellPrice. The distance
            // is unsigned, so an order the same amount above or below the market gives the same
            // number.
            var dif = this.IsBuyDirectionSelected ? Math.Abs(this.BuyPrice.Value - this.OrderPrice.Value) : Math.Abs(this.SellPrice.Value - this.OrderPrice.Value);

            var difference = dif;

            // The distance in points between the order price and the live price for the chosen
            // side. Example: sell 1.2000, order 1.1950, BetPer 0.0001 gives 0.0050 / 0.0001 = 50.
            // A null BetPer clears the distance; a BetPer of zero throws DivideByZeroException.
            this.TriggerPriceDistance = this.BetPer is null ? null : difference / this.BetPer;
        }

        /// <summary>
        /// Raises the property changed event.
        /// </summary>
        /// <param name="propertyName">The name of the changed property.</param>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // CallerMemberName supplies the calling property's name when none is passed. Handlers
            // run synchronously on the thread that made the change.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private bool ValidateStop()
        {
            // A missing level or price leaves nothing to judge, so the stop counts as valid. With
            // no direction chosen and no order, Price is null and this path is taken.
            if (this.StopValue is null ||
                this.Price is null ||
                this.SellPrice is null ||
                this.BuyPrice is null)
            {
                return true;
            }

            // Orders are judged against the order price instead of the live prices, but only once
            // both live prices are known.
            if (this.IsOrder && this.OrderPrice != null)
            {
                return this.IsBuyDirectionSelected
                           ? this.StopValue <= this.OrderPrice
                           : this.StopValue >= this.OrderPrice;
            }

            // Market trades compare against the opposite side of the spread, with equality
            // allowed. A buy stop must be at or below SellPrice, and a sell stop at or above
            // BuyPrice. Example: buy 101, sell 100; a buy stop of 100 passes and 100.5 fails. No
            // direction falls to the sell rule.
            return this.IsBuyDirectionSelected
                       ? this.StopValue <= this.SellPrice
                       : this.StopValue >= this.BuyPrice;
        }

        private bool ValidateLimit()
        {
            if (this.LimitValue is null ||
                this.Price is null ||
                this.SellPrice is null ||
                this.BuyPrice is null)
            {
                return true;
            }

            if (this.IsOrder && this.OrderPrice != null)
            {
                return this.IsBuyDirectionSelected
                           ? this.LimitValue >= this.OrderPrice
                           : this.LimitValue <= this.OrderPrice;
            }

            // Mirror of the stop rule. A buy limit must be at or above SellPrice, and a sell limit
            // at or below BuyPrice. Example: buy 101, sell 100; a sell limit of 101 passes and
            // 101.5 fails.
            return this.IsBuyDirectionSelected
                       ? this.LimitValue >= this.SellPrice
                       : this.LimitValue <= this.BuyPrice;
        }

        private decimal? GetProfitOrLoss(decimal? executionPrice, decimal? exitPrice)
        {
            if (executionPrice is null || exitPrice is null)
            {
                return null;
            }

            // A missing price on either side yields null before ToUnrealisedPnl is reached.
            return this.ToUnrealisedPnl(executionPrice, exitPrice);
        }
        #endregion
    }
}
