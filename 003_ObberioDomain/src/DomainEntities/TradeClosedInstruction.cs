/*
 * Result of closing a trade: the closed trade and any rejection reason.
 */
namespace Obberio.Domain.DomainEntities
{
    public class TradeClosedInstruction : IHasRejectionReason
    {
        public string RejectionReason { get; set; }
        public ClosedTrade Trade { get; set; }
    }
}
