namespace Obberio.Domain.DomainEntities
{
    using System;

    using Obberio.Domain.Enums;

    /// <summary>
    /// The close trade model.
    /// </summary>
    public class CloseTradeModel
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
        /// Gets or sets the execution provider.
        /// </summary>
        public string ExecutionProvider { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is detail available.
        /// </summary>
        public bool IsDetailAvailable { get; set; }

        /// <summary>
        /// Gets or sets the market id.
        /// </summary>
        public string MarketId { get; set; }

        /// <summary>
        /// Gets or sets the market name.
        /// </summary>
        public string MarketName { get; set; }

        /// <summary>
        /// Gets or sets the open date time utc.
        /// </summary>
        public DateTime? OpenDateTimeUtc { get; set; }

        /// <summary>
        /// Gets or sets the open price.
        /// </summary>
        public decimal? OpenPrice { get; set; }

        /// <summary>
        /// Gets or sets the close price.
        /// </summary>
        public decimal? ClosePrice { get; set; }

        /// <summary>
        /// Gets or sets the close date time utc.
        /// </summary>
        public DateTime? CloseDateTimeUtc { get; set; }

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Gets or sets the currency code.
        /// </summary>
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the trade status.
        /// </summary>
        public EnuTradeStatus TradeStatus { get; set; }

        /// <summary>
        /// Gets or sets the trade direction.
        /// </summary>
        public EnuTradeDirection TradeDirection { get; set; }

        /// <summary>
        /// Gets or sets the realised profit or loss.
        /// </summary>
        public decimal? RealisedProfitOrLoss { get; set; }
    }
}
