/*
 * MAUI code-behind page deriving from BaseView, adding no behavior.
 */
using Microsoft.Maui.Controls;
using Syncfusion.Maui.ListView;

namespace Obberio.UI.Views.Discover;

public partial class DiscoverView : BaseView
{
    public DiscoverView()
    {
        // Builds the controls declared in the paired XAML markup.
        InitializeComponent();
    }

}
