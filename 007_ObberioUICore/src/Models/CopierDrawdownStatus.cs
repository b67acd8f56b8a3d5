/*
 * Lists copier drawdown levels: None, then Warning, then SoftStop, then HardStop.
 */
namespace Obberio.UI.Core.Models
{
    public enum CopierDrawdownStatus
    {
        None,
        Warning,
        SoftStop,
        HardStop
    }
}
