/*
 * Result of creating an order; it adds the booked order to BookingOpenedInstruction.
 */
namespace Obberio.Domain.DomainEntities
{
    public class OrderCreatedInstruction : BookingOpenedInstruction
    {
        public BookedOrder Order { get; set; }
    }
}
