namespace Obberio.Domain.DomainEntities
{
    using System;

    using Obberio.Domain.Enums;

    /// <summary>
    /// The booked order.
    /// </summary>
    public class BookedOrder
    {
        /// <summary>
        /// The direction.
        /// </summary>
        public EnuTradeDirection Direction;

        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the market id.
        /// </summary>
        public string MarketId { get; set; }

        /// <summary>
        /// Gets or sets the market name.
        /// </summary>
        public string MarketName { get; set; }

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Gets or sets the new open quantity.
        /// </summary>
        public decimal NewOpenQuantity { get; set; }

        /// <summary>
        /// Gets or sets the currency code.
        /// </summary>
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the level.
        /// </summary>
        public decimal? Level { get; set; }

        /// <summary>
        /// Gets or sets the reference.
        /// </summary>
        public string Reference { get; set; }

        /// <summary>
        /// Gets or sets the timestamp.
        /// </summary>
        public DateTime? Timestamp { get; set; }

        /// <summary>
        /// Gets or sets the stop price.
        /// </summary>
        public decimal? StopPrice { get; set; }

        /// <summary>
        /// Gets or sets the limit price.
        /// </summary>
        public decimal? LimitPrice { get; set; }

        /// <summary>
        /// Gets or sets the linked trade id.
        /// </summary>
        public string LinkedTradeId { get; set; }

        /// <summary>
        /// Gets or sets the booked order type.
        /// </summary>
        public BookedOrderType BookedOrderType { get; set; }
    }
}
