/*
 * State of an order, numbered from Triggered (1) to Error (4).
 */
namespace Obberio.Domain.Enums
{
    public enum EnuOrderStatus
    {
        Null = -2147483648,
        Triggered = 1,
        Cancelled,
        WaitingToBeTriggered,
        Error,
        Unknown = 2147483646,
        Last = 2147483647,
    }
}
