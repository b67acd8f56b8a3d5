/*
 * Validity of an order: until a UTC time, until cancelled, or for one day.
 */
namespace Obberio.Domain.Enums
{
    public enum EnuOrderExpiryType
    {
        Null = -2147483648,
        GoodTillExpiryDateTimeUtc = 1,
        GoodTillCancelled,
        GoodForDay,
        Unknown = 2147483646,
        Last = 2147483647
    }
}
