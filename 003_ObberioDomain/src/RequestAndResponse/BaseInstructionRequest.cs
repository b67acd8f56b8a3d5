namespace Obberio.Domain.RequestAndResponse
{
    using Obberio.Domain.DomainEntities;
    using Obberio.Domain.Enums;

    /// <summary>
    /// The open order root request.
    /// </summary>
    public class BaseInstructionRequest : IInstructionRequest
    {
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
        /// Gets or sets the quantity.
        /// </summary>
        public decimal? Quantity { get; set; }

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
        /// Gets or sets the stop price.
        /// </summary>
        public decimal? StopPrice { get; set; }

        /// <summary>
        /// Gets or sets the stop distance.
        /// </summary>
        public decimal? StopDistance { get; set; }

        /// <summary>
        /// Gets or sets the limit price.
        /// </summary>
        public decimal? LimitPrice { get; set; }

        /// <summary>
        /// Gets or sets the limit distance.
        /// </summary>
        public decimal? LimitDistance { get; set; }

        /// <summary>
        /// Gets or sets the bet per.
        /// </summary>
        public decimal BetPer { get; set; }

        /// <summary>
        /// Gets or sets the currency code.
        /// </summary>
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is force open.
        /// </summary>
        public bool IsForceOpen { get; set; }

        /// <summary>
        /// Gets or sets the product type.
        /// </summary>
        public ProductType ProductType { get; set; }

        /// <summary>
        /// Gets or sets the quantity conversion factor.
        /// </summary>
        public decimal QuantityConversionFactor { get; set; } = 1;
    }
}
