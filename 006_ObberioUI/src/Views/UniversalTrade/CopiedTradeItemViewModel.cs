namespace Obberio.UI.Views.UniversalTrade;

/// <summary>
/// A copier's row: the copied trade and the strategy it came from (PositionsExtensions.CreateCopiedViewModel).
/// </summary>
public class CopiedTradeItemViewModel
{
    public int StrategyId { get; set; }
    public string StrategyName { get; set; }
    public TradeItemViewModel Trade { get; set; }
}
