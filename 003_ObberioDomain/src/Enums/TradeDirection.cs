/*
 * The two trade directions, numbered from 1, so 0 matches no member.
 */
namespace Obberio.Domain.Enums
{
    public enum TradeDirection
    {
        Buy = 1,
        Sell = 2,
    }
}
