/*
 * A signal provider account: enabled flag, copier count, creation time and optional balance and
 * equity.
 */
namespace Obberio.UI.Models;

public class SignalProviderModel
{
    public string SignalAccountId { get; set; }
    public bool IsEnabled { get; set; }
    public int CopiersCount { get; set; }
    public DateTime? Created { get; set; }
    public decimal? Balance { get; set; }
    public decimal? Equity { get; set; }
}
