namespace Obberio.Domain.DomainEntities
{
    /// <summary>
    /// The account resources model.
    /// </summary>
    public class AccountResourcesModel
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the available margin.
        /// </summary>
        public decimal? AvailableMargin { get; set; }

        /// <summary>
        /// Gets or sets the used margin.
        /// </summary>
        public decimal? UsedMargin { get; set; }

        /// <summary>
        /// Gets or sets the open pnl.
        /// </summary>
        public decimal? OpenPnl { get; set; }

        /// <summary>
        /// Gets or sets the cash balance.
        /// </summary>
        public decimal? CashBalance { get; set; }

        /// <summary>
        /// Gets or sets the net equity.
        /// </summary>
        public decimal? NetEquity { get; set; }
    }
}
