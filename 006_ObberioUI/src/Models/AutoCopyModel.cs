/*
 * Plain data holder for auto-copy settings that link a copier to a strategy, with trade size,
 * opening and rounding options.
 */
namespace Obberio.UI.Models;

public class AutoCopyModel
{
    public int CopierId { get; set; }
    public int StrategyId { get; set; }
    public AutoCopyTradeSizeType TradeSizeType { get; set; }
    public decimal? TradeSizeValue { get; set; }
    public bool IsOpenExistingTrades { get; set; }
    public bool IsRoundUpToMinimumSize { get; set; }
    public decimal? Fee { get; set; }
}
