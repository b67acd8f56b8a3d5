namespace Obberio.Domain.DomainEntities
{
    using System;

    /// <summary>
    /// The cancelled order.
    /// </summary>
    public class CancelledOrder
    {
        /// <summary>
        /// Gets or sets the order id.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the reference.
        /// </summary>
        public string Reference { get; set; }

        /// <summary>
        /// Gets or sets the timestamp.
        /// </summary>
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// Gets or sets the level.
        /// </summary>
        public decimal Level { get; set; }

        /// <summary>
        /// Gets or sets the linked trade id.
        /// </summary>
        public string LinkedTradeId { get; set; }

        /// <summary>
        /// Gets or sets the order type.
        /// </summary>
        public BookedOrderType OrderType { get; set; }
    }
}
