namespace Obberio.UI.Views.UniversalTrade;

/// <summary>
/// The social counts of 007's TradeSocialViewModel, with the trade or order the share command sends.
/// </summary>
public class TradeSocialViewModel : Core.Views.UniversalTrade.TradeSocialViewModel
{
    public string Id { get; set; }
    public string ExecutionProvider { get; set; }
    public bool IsOrder { get; set; }
}
