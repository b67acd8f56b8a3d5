namespace Obberio.Domain.DomainEntities
{
    /// <summary>
    /// The booking opened instruction.
    /// </summary>
    public class BookingOpenedInstruction : IHasRejectionReason
    {
        /// <summary>
        /// Gets or sets the rejection reason.
        /// </summary>
        public string RejectionReason { get; set; }

        /// <summary>
        /// Gets or sets the trading account id.
        /// </summary>
        public string TradingAccountId { get; set; }
    }
}
