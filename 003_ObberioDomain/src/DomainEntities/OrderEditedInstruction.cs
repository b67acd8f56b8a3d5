/*
 * Result of editing an order: the booked order, a cancelled order, and any rejection reason.
 */
namespace Obberio.Domain.DomainEntities
{
    using Obberio.Domain.DomainEntities.Interfaces;

    public class OrderEditedInstruction : IHasRejectionReason
    {
        public string RejectionReason { get; set; }
        
        public BookedOrder Order { get; set; }
        
        public CancelledOrder CancelledOrder { get; set; }
    }
}
