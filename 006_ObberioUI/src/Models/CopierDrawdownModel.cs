/*
 * Drawdown state for a copier: the current level plus soft and hard stop levels, each with a
 * triggered flag.
 */
namespace Obberio.UI.Models;

public class CopierDrawdownModel
{
    public decimal? CurrentLevel { get; set; }
    public decimal? SoftStopLevel { get; set; }
    public bool IsSoftStopTriggered { get; set; }
    public decimal? HardStopLevel { get; set; }
    public bool IsHardStopTriggered { get; set; }
}
