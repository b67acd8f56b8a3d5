/*
 * One copier account: enabled flag, signal count, drawdown state, creation time and optional
 * balance and equity.
 */
namespace Obberio.UI.Models;

public class CopierModel
{
    public string CopierAccountId { get; set; }
    public bool IsEnabled { get; set; }
    public int SignalsCount { get; set; }
    public CopierDrawdownModel Drawdown { get; set; }
    public DateTime? Created { get; set; }
    public decimal? Balance { get; set; }
    public decimal? Equity { get; set; }
}
