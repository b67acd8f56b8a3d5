/*
 * Direction of a price move: Up 1, Down 2, NoChange 3.
 */
namespace Obberio.Domain.Enums
{
    public enum EnuPriceChangeDirection
    {
        Null = -2147483648,
        Up = 1,
        Down,
        NoChange,
        Unknown = 2147483646,
        Last = 2147483647
    }
}
