namespace Obberio.UI.Views.Trade;

/// <summary>
/// The page of 007's MarketViewModel (a market from the trade tab's lists): its moving prices open the trade ticket.
/// </summary>
public partial class MarketView : BaseView
{
    public MarketView()
    {
        InitializeComponent();
    }
}
