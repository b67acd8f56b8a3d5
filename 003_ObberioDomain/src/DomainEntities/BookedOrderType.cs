/*
 * Five booking kinds, numbered 0 to 4 in declaration order.
 */
namespace Obberio.Domain.DomainEntities
{
    public enum BookedOrderType
    {
        Stop,
        Limit,
        Standalone,
        WorkingOrder,
        Ladder
    }
}
