namespace Obberio.UI.Views.Trade.List;

/// <summary>
/// A market category's markets (007's MarketsListViewModel); a tap opens the market.
/// </summary>
public partial class MarketsListView : BaseView
{
    public MarketsListView()
    {
        InitializeComponent();
    }
}
