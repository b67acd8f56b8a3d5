/*
 * Aggregate trading statistics for a group: points and PnL with highs and lows, trade counts, top
 * markets and recent closed positions.
 */
namespace Obberio.UI.Models;

public class GroupStatsModel
{
    public string GroupId { get; set; }
    public decimal AverageMonthlyTrades { get; set; }
    public decimal Points { get; set; }
    public decimal AverageMonthlyPoints { get; set; }
    public decimal LastMonthPoints { get; set; }
    public decimal HighestPoints { get; set; }
    public decimal LowestPoints { get; set; }
    public MarketModel[] TopTradedMarkets { get; set; }
    public PositionModel[] MostRecentClosedTrades { get; set; }
    public int TotalTrades { get; set; }
    public decimal Pnl { get; set; }
    public decimal LowestPnl { get; set; }
    public decimal HighestPnl { get; set; }

    /// <summary>
    /// Empty constructor, leaving the arrays null until a deserializer or caller sets them.
    /// </summary>
    public GroupStatsModel()
    {
    }
}
