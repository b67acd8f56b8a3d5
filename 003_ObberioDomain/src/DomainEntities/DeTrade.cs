namespace Obberio.Domain.DomainEntities
{
    using System;

    using Obberio.Domain.Enums;

    /// <summary>
    /// The trade.
    /// </summary>
    public class DeTrade
    {
        /// <summary>
        /// Gets or sets the trade id.
        /// </summary>
        public string TradeId { get; set; }

        /// <summary>
        /// Gets or sets the reference.
        /// </summary>
        public string Reference { get; set; }

        /// <summary>
        /// Gets or sets the trading account id.
        /// </summary>
        public string TradingAccountId { get; set; }

        /// <summary>
        /// Gets or sets the market id.
        /// </summary>
        public string MarketId { get; set; }

        /// <summary>
        /// Gets or sets the market name.
        /// </summary>
        public string MarketName { get; set; }

        /// <summary>
        /// Gets or sets the trade direction.
        /// </summary>
        public EnuTradeDirection TradeDirection { get; set; }

        /// <summary>
        /// Gets or sets the trade position.
        /// </summary>
        public EnuTradePosition TradePosition { get; set; }

        /// <summary>
        /// Gets or sets the price id.
        /// </summary>
        public string PriceId { get; set; }

        /// <summary>
        /// Gets or sets the buy price.
        /// </summary>
        public decimal? BuyPrice { get; set; }

        /// <summary>
        /// Gets or sets the sell price.
        /// </summary>
        public decimal? SellPrice { get; set; }

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Gets or sets the trade status.
        /// </summary>
        public EnuTradeStatus TradeStatus { get; set; }

        /// <summary>
        /// Gets or sets the open price.
        /// </summary>
        public decimal? OpenPrice { get; set; }

        /// <summary>
        /// Gets the price.
        /// </summary>
        public decimal? Price => this.IsPendingOrder ? this.OrderPrice : this.OpenPrice;

        /// <summary>
        /// Gets or sets the margin.
        /// </summary>
        public decimal? Margin { get; set; }

        /// <summary>
        /// Gets or sets the open date time utc.
        /// </summary>
        public DateTime? OpenDateTimeUtc { get; set; }

        /// <summary>
        /// Gets or sets the close price.
        /// </summary>
        public decimal? ClosePrice { get; set; }

        /// <summary>
        /// Gets or sets the close date time utc.
        /// </summary>
        public DateTime? CloseDateTimeUtc { get; set; }

        /// <summary>
        /// Gets or sets the copy count.
        /// </summary>
        public int CopyCount { get; set; }

        /// <summary>
        /// Gets or sets the copied copy count.
        /// </summary>
        public int CopiedCopyCount { get; set; }

        /// <summary>
        /// Gets or sets the copy trade id.
        /// </summary>
        public string CopyTradeId { get; set; }

        /// <summary>
        /// Gets or sets the copy user id.
        /// </summary>
        public string CopyUserId { get; set; }

        /// <summary>
        /// Gets or sets the copy first name.
        /// </summary>
        public string CopyFirstName { get; set; }

        /// <summary>
        /// Gets or sets the copy last name.
        /// </summary>
        public string CopyLastName { get; set; }

        /// <summary>
        /// Gets or sets the stop.
        /// </summary>
        public StopModel Stop { get; set; }

        /// <summary>
        /// Gets or sets the limit.
        /// </summary>
        public LimitModel Limit { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is stop or limit hit.
        /// </summary>
        public bool IsStopOrLimitHit { get; set; }

        /// <summary>
        /// Gets a value indicating whether it is a closing trade
        /// </summary>
        public bool IsClosingTrade =>
            this.TradeStatus == EnuTradeStatus.Closed
            || this.TradeStatus == EnuTradeStatus.HitStop
            || this.TradeStatus == EnuTradeStatus.HitLimit
            || this.TradeStatus == EnuTradeStatus.PartClosed
            || this.TradeStatus == EnuTradeStatus.OrderCancelled;

        /// <summary>
        /// Gets or sets the quantity conversion factor.
        /// </summary>
        public decimal QuantityConversionFactor { get; set; }

        /// <summary>
        /// Gets or sets the bet per.
        /// </summary>
        public decimal BetPer { get; set; }

        /// <summary>
        /// Gets or sets the order price.
        /// </summary>
        public decimal? OrderPrice { get; set; }

        /// <summary>
        /// Gets or sets the order expiry.
        /// </summary>
        public EnuOrderExpiryType? OrderExpiry { get; set; }

        /// <summary>
        /// Gets or sets the order expiry timestamp.
        /// </summary>
        public DateTime? OrderExpiryTimestamp { get; set; }

        /// <summary>
        /// Gets a value indicating whether is pending order.
        /// </summary>
        public bool IsPendingOrder => this.OrderTimestamp.HasValue && (!this.OpenDateTimeUtc.HasValue && this.OrderPrice.HasValue);

        /// <summary>
        /// Gets a value indicating whether is historical order.
        /// </summary>
        public bool IsHistoricalOrder => this.OrderTimestamp.HasValue;

        /// <summary>
        /// Gets or sets the order timestamp.
        /// </summary>
        public DateTime? OrderTimestamp { get; set; }

        /// <summary>
        /// Gets or sets the order cancelled timestamp.
        /// </summary>
        public DateTime? OrderCancelledTimestamp { get; set; }

        /// <summary>
        /// Gets a value indicating whether is order triggered.
        /// Note that there may be situations where this LB is incorrect.
        /// For instance where the broker client reads the order - then uses Booking trad event
        /// to create the trade - and never sets the OrderTimestamp parameter.
        /// Set this flag as required by Broker Client code.
        /// </summary>
        public bool IsOrderTriggered => this.OpenDateTimeUtc.HasValue && this.OrderTimestamp.HasValue; // NOSONAR

        /// <summary>
        /// Gets a value indicating whether is cancelled order.
        /// </summary>
        public bool IsCancelledOrder => this.OrderCancelledTimestamp.HasValue;

        /// <summary>
        /// Gets or sets the current profit loss.
        /// </summary>
        public decimal? CurrentProfitLoss { get; set; }

        /// <summary>
        /// Gets or sets the current price.
        /// </summary>
        public decimal? CurrentPrice { get; set; }

        /// <summary>
        /// Gets or sets the trade's/order's execution adapter
        /// This is the broker's ID in the EnuApprovedExecutionprovider list with a version number
        /// </summary>
        public string ExecutionProvider { get; set; }

        /// <summary>
        /// Gets or sets the order stop distance.
        /// </summary>
        public decimal? OrderStopDistance { get; set; }

        /// <summary>
        /// Gets or sets the order limit distance.
        /// </summary>
        public decimal? OrderLimitDistance { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is demo.
        /// </summary>
        public bool IsDemo { set; get; }

        /// <summary>
        /// Using the Broker reference to store the execution account's trade Id when this trade has been triggered by
        /// an execution account's open order
        /// </summary>
        public string TriggeredExternalId { set; get; }

        /// <summary>
        /// Gets or sets the product type.
        /// </summary>
        public ProductType ProductType { get; set; }

        /// <summary>
        /// Gets or sets the realised profit or loss.
        /// </summary>
        public decimal? RealisedProfitOrLoss { get; set; }

        /// <summary>
        /// Gets or sets the realised points.
        /// </summary>
        public decimal? RealisedPoints { get; set; }

        /// <summary>
        /// Gets or sets the currency code.
        /// </summary>
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the order stop price.
        /// </summary>
        public decimal? OrderStopPrice { get; set; }

        /// <summary>
        /// Gets or sets the order limit price.
        /// </summary>
        public decimal? OrderLimitPrice { get; set; }

        /// <summary>
        /// Gets or sets the closing trade direction.
        /// </summary>
        public EnuTradeDirection? ClosingTradeDirection { get; set; }

        /// <summary>
        /// Gets or sets the closing quantity.
        /// </summary>
        public decimal? ClosingQuantity { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is part closed.
        /// </summary>
        public bool IsPartClosed { get; set; }

        /// <summary>
        /// The total number of comments published against this trade
        /// </summary>
        public int CommentCount { get; set; }

        /// <summary>
        /// The total number of times this trade has been inverted
        /// </summary>
        public int InverseCount { get; set; }

        /// <summary>
        /// The total number of likes given to this trade
        /// </summary>
        public int LikeCount { get; set; }
    }
}
