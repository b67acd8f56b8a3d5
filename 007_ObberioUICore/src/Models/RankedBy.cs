/*
 * Lists the criteria a ranking can use, such as points, profit or trades.
 */
namespace Obberio.UI.Core.Models
{
    public enum RankedBy
    {
        Points,
        Profit,
        Trades,
        Messages,
        Timestamp
    }
}
