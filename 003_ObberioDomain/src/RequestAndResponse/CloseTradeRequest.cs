namespace Obberio.Domain.RequestAndResponse
{
    using Obberio.Domain.Enums;

    /// <summary>
    /// The close trade request.
    /// </summary>
    public class CloseTradeRequest
    {
        /// <summary>
        /// Gets or sets the trade id.
        /// </summary>
        public string TradeId { get; set; }

        /// <summary>
        /// Gets or sets the market id.
        /// </summary>
        public string MarketId { get; set; }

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
        /// Gets or sets the entry price.
        /// </summary>
        public decimal EntryPrice { get; set; }

        /// <summary>
        /// Gets or sets the trade direction.
        /// </summary>
        public EnuTradeDirection TradeDirection { get; set; }

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Gets or sets the closing quantity.
        /// </summary>
        public decimal? ClosingQuantity { get; set; }
    }
}
