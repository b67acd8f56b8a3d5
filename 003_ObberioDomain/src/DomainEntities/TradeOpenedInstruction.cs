/*
 * Result of opening a trade; it adds the booked trade to BookingOpenedInstruction.
 */
namespace Obberio.Domain.DomainEntities
{
    public class TradeOpenedInstruction : BookingOpenedInstruction
    {
        public BookedTrade Trade { get; set; }
    }
}
