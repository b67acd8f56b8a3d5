/*
 * Result of editing a trade: booked and cancelled orders, any rejection reason, and flags saying
 * whether the stop or the limit changed.
 */
using Obberio.Domain.DomainEntities.Interfaces;

namespace Obberio.Domain.DomainEntities
{
    public class TradeEditedInstruction : IHasRejectionReason
    {
        public string RejectionReason { get; set; }
        public BookedOrder Order { get; set; }
        public CancelledOrder CancelledOrder { get; set; }
        public bool StopUpdated { get; set; }
        public bool LimitUpdated { get; set; }
    }
}
