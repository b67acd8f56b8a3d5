namespace Obberio.UI.Views.Trade.List;

/// <summary>
/// The trade tab: market categories to open, and a market search.
/// </summary>
public partial class CategoryListView : BaseView
{
    public CategoryListView()
    {
        InitializeComponent();
    }
}
