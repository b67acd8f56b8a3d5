namespace Obberio.Domain.RequestAndResponse
{
    using Obberio.Domain.Enums;

    /// <summary>
    /// The edit order request.
    /// </summary>
    public class EditOrderRequest
    {
        /// <summary>
        /// Gets or sets the order id.
        /// </summary>
        public string OrderId { get; set; }

        /// <summary>
        /// Gets or sets the market id.
        /// </summary>
        public string MarketId { get; set; }

        public string PriceId { get; set; }

        public decimal? StopDistance { get; set; }

        public decimal? LimitDistance { get; set; }

        public string StopOrderId { get; set; }

        public string LimitOrderId { get; set; }

        /// <summary>
        /// Gets or sets the execution account id.
        /// </summary>
        public string ExecutionAccountId { get; set; }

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
        /// Gets or sets the order price.
        /// </summary>
        public decimal? OrderPrice { get; set; }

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
        /// Gets or sets the limit price.
        /// </summary>
        public decimal? LimitPrice { get; set; }
    }
}
