namespace Obberio.Domain.RequestAndResponse
{
    using Obberio.Domain.DomainEntities;
    using Obberio.Domain.Enums;

    /// <summary>
    /// The edit trade request.
    /// </summary>
    public class EditTradeRequest
    {
        /// <summary>
        /// Gets or sets the trade id.
        /// </summary>
        public string TradeId { get; set; }

        /// <summary>
        /// Gets or sets the execution account id.
        /// </summary>
        public string ExecutionAccountId { get; set; }

        /// <summary>
        /// Gets or sets the market id.
        /// </summary>
        public string MarketId { get; set; }

        /// <summary>
        /// Gets or sets the trade direction.
        /// </summary>
        public EnuTradeDirection TradeDirection { get; set; }

        /// <summary>
        /// Gets or sets the order type.
        /// </summary>
        public OrderType? OrderType { get; set; }

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Gets or sets the stop distance.
        /// </summary>
        public decimal? StopDistance { get; set; }

        /// <summary>
        /// Gets or sets the limit distance.
        /// </summary>
        public decimal? LimitDistance { get; set; }

        /// <summary>
        /// Gets or sets the currency code.
        /// </summary>
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the price id.
        /// </summary>
        public string PriceId { get; set; }

        /// <summary>
        /// Gets or sets the sell price.
        /// </summary>
        public decimal? SellPrice { get; set; }

        /// <summary>
        /// Gets or sets the buy price.
        /// </summary>
        public decimal? BuyPrice { get; set; }

        /// <summary>
        /// Gets or sets the stop.
        /// </summary>
        public StopModel Stop { get; set; }

        /// <summary>
        /// Gets or sets the limit.
        /// </summary>
        public LimitModel Limit { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether has stop changed.
        /// </summary>
        public bool HasStopChanged { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether has limit changed.
        /// </summary>
        public bool HasLimitChanged { get; set; }

        /// <summary>
        /// Gets or sets the bet per.
        /// </summary>
        public decimal BetPer { get; set; }

        /// <summary>
        /// Gets or sets the quantity conversion factor.
        /// </summary>
        public decimal? QuantityConversionFactor { get; set; }

        /// <summary>
        /// Gets or sets the product type.
        /// </summary>
        public ProductType ProductType { get; set; }

        /// <summary>
        /// Gets or sets the open price.
        /// </summary>
        public decimal? OpenPrice { get; set; }

        /// <summary>
        /// Gets or sets the market name.
        /// </summary>
        public string MarketName { get; set; }

        public decimal? CurrentPrice { get; set; }
    }
}
