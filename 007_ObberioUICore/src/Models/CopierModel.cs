/*
 * Summarises one copier account: whether it is enabled, its signal count, and its drawdown state.
 */
namespace Obberio.UI.Core.Models
{
    public class CopierModel
    {
        public string CopierAccountId { get; set; }
        public bool IsEnabled { get; set; }
        public int SignalsCount { get; set; }
        public CopierDrawdownModel Drawdown { get; set; }
    }
}
