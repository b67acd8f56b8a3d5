/*
 * Position-handling mode: FIFO is 1 and Hedging is 2.
 */
namespace Obberio.Domain.Enums
{
    public enum EnuTradePosition
    {
        Null = -2147483648,
        FIFO = 1,
        Hedging,
        Unknown = 2147483646,
        Last = 2147483647,
    }
}
