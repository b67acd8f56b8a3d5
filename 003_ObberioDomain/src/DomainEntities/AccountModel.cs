namespace Obberio.Domain.DomainEntities
{
    /// <summary>
    /// The account model.
    /// </summary>
    public class AccountModel
    {
        public string AccountId { get; set; }

        /// <summary>
        /// Gets or sets the vendor.
        /// </summary>
        public string Vendor { get; set; }

        /// <summary>
        /// Gets or sets the mode.
        /// </summary>
        public ExecutionAccountMode Mode { get; set; }

        /// <summary>
        /// Gets or sets the leverage.
        /// </summary>
        public int? Leverage { get; set; }

        public decimal? AvailableMargin { get; set; }

        public decimal? CashBalance { get; set; }

        public decimal? NetEquity { get; set; }

        public decimal? OpenPnl { get; set; }

        public decimal? UsedMargin { get; set; }

        public string CurrencyCode { get; set; }
    }
}
