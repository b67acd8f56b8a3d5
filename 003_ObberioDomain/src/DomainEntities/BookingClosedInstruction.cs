namespace Obberio.Domain.DomainEntities
{
    /// <summary>
    /// The booking closed instruction.
    /// </summary>
    public class BookingClosedInstruction : IHasRejectionReason
    {
        /// <summary>
        /// Gets or sets the rejection reason.
        /// </summary>
        public string RejectionReason { get; set; }

        /// <summary>
        /// Gets or sets the closed trade.
        /// </summary>
        public ClosedTrade Trade { get; set; }

        /// <summary>
        /// Gets or sets the cancelled order.
        /// </summary>
        public CancelledOrder Order { get; set; }
    }
}
