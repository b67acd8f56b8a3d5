/*
 * Lists the two trade directions; Buy is 0 and therefore the default.
 */
namespace Obberio.UI.Core.Models
{
    public enum TradeDirection
    {
        Buy,
        Sell
    }
}
