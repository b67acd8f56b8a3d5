namespace Obberio.Domain.RequestAndResponse
{
    /// <summary>
    /// The cancel order request.
    /// </summary>
    public class CancelOrderRequest
    {
        /// <summary>
        /// Gets or sets the order id.
        /// </summary>
        public string OrderId { get; set; }

        /// <summary>
        /// Gets or sets the market id.
        /// </summary>
        public string MarketId { get; set; }

        /// <summary>
        /// Gets or sets the entry price.
        /// </summary>
        public decimal EntryPrice { get; set; }
    }
}
