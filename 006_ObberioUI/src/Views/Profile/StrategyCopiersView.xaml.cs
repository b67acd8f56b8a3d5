/*
 * Code-behind for a XAML view whose constructor only loads its markup.
 */
using Obberio.UI.Views.Errors;
using Syncfusion.Maui.ListView;

namespace Obberio.UI.Views.Profile;

public partial class StrategyCopiersView : BaseView
{
    public StrategyCopiersView()
    {
        InitializeComponent();
    }
}
