/*
 * Pricing state of a market, numbered from Normal (1) to Closed (5).
 */
namespace Obberio.Domain.Enums
{
    public enum EnuMarketPriceStatus
    {
        Null = -2147483648,
        Normal = 1,
        Indicative,
        PhoneOnly,
        Suspended,
        Closed,
        Unknown = 2147483646,
        Last = 2147483647
    }
}
