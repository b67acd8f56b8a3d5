namespace Obberio.Domain.DomainEntities
{
    using System;

    /// <summary>
    /// The closed trade.
    /// </summary>
    public class ClosedTrade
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
        /// Gets or sets the close price.
        /// </summary>
        public decimal ClosePrice { get; set; }

        /// <summary>
        /// Gets or sets the profit or loss.
        /// </summary>
        public decimal? ProfitOrLoss { get; set; }

        /// <summary>
        /// Gets or sets the timestamp.
        /// </summary>
        public DateTime Timestamp { get; set; }
    }
}
