/*
 * Stop is 0 and Limit is 1; these are the two linked order kinds.
 */
namespace Obberio.Domain.DomainEntities
{
    public enum LinkedOrderType
    {
        Stop,
        Limit
    }
}
