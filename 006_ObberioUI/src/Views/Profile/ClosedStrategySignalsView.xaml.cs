/*
 * Code-behind for a MAUI view whose layout and behaviour come entirely from its compiled XAML
 * markup.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Obberio.UI.Resources.Localization;
using Obberio.UI.Views.UniversalTrade;

namespace Obberio.UI.Views.Profile;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ClosedStrategySignalsView : BaseView
{
	public ClosedStrategySignalsView()
	{
        // Builds the controls declared in the XAML, so without this call the view would render
        // empty.
        InitializeComponent();
    }
}
