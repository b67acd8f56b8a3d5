namespace Obberio.UI.Views.Activity.Strategy;

/// <summary>
/// The strategy's own trades in the activity tab, newest first, loading the next page at the end.
/// </summary>
public partial class StrategyActivityListView : BaseView
{
    public StrategyActivityListView()
    {
        InitializeComponent();
    }
}
