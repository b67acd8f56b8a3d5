/*
 * Validity of a stop or limit, with the same members and values as EnuOrderExpiryType.
 */
namespace Obberio.Domain.Enums
{
    public enum EnuStopLimitExpiryType
    {
        Null = -2147483648,
        GoodTillExpiryDateTimeUtc = 1,
        GoodTillCancelled,
        GoodForDay,
        Unknown = 2147483646,
        Last = 2147483647
    }
}
