/*
 * Reports a copier's current drawdown against three thresholds, warning, soft stop and hard stop,
 * each with a nullable level and its own triggered flag.
 */
namespace Obberio.UI.Core.Models
{
    public class CopierDrawdownModel
    {
        public decimal? CurrentLevel { get; set; }
        public decimal? WarningLevel { get; set; }
        public bool IsWarningTriggered { get; set; }
        public decimal? SoftStopLevel { get; set; }
        public bool IsSoftStopTriggered { get; set; }
        public decimal? HardStopLevel { get; set; }
        public bool IsHardStopTriggered { get; set; }
    }
}
