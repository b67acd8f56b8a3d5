/*
 * Trade side: NONE, None and NotSet are 0; Long equals Buy (1); Short and Bearish equal Sell (2).
 */
namespace Obberio.Domain.Enums
{
    public enum EnuTradeDirection
    {
        Null = -2147483648,
        NONE = 0,
        None = NONE,
        NotSet = NONE,
        Buy = 1,
        Sell,
        Long = Buy,
        Short = Sell,
        Bearish = Sell,
    }
}
