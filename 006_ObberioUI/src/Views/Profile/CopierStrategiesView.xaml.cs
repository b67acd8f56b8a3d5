/*
 * Code-behind for a XAML view whose constructor only loads the components defined in its markup.
 */
using Obberio.UI.Resources.Localization;

namespace Obberio.UI.Views.Profile;

public partial class CopierStrategiesView : BaseView
{
    public CopierStrategiesView()
    {
        InitializeComponent();
    }
}
