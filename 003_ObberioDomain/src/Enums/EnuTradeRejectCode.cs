/*
 * Trade rejection codes: 5001 and 5002 for stop and limit errors, 6001 and 6002 for quantity
 * limits.
 */
namespace Obberio.Domain.Enums
{
    public enum EnuTradeRejectCode
    {
        Null = -2147483648,
        StopHasError = 5001,
        LimitHasError = 5002,
        QuantityExceedMarketMaxLimit = 6001,
        QuantityExceedSystemMaxLimit = 6002,
        Unknown = 2147483646,
        Last = 2147483647
    }
}
