/*
 * Result of cancelling an order: the cancelled order and any rejection reason.
 */
namespace Obberio.Domain.DomainEntities
{
    public class OrderCancelledInstruction : IHasRejectionReason
    {
        public string RejectionReason { get; set; }
        
        public CancelledOrder Order { get; set; }
    }
}
