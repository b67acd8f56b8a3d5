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
    }
}
