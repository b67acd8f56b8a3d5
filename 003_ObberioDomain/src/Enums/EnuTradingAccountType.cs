/*
 * Kind of trading account: SpreadBetting is 1 and CFD is 2.
 */
namespace Obberio.Domain.Enums
{
    public enum EnuTradingAccountType
    {
        Null = -2147483648,
        SpreadBetting = 1,
        CFD,
        Unknown = 2147483646,
        Last = 2147483647
    }
}
