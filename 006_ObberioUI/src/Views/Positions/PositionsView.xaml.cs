/*
 * Code-behind for a MAUI tabbed page whose tabs are declared in XAML.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Obberio.UI.Views.Positions;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PositionsView : TabbedPage
{
	public PositionsView()
	{
		// Builds the page from compiled XAML; tabs exist only after this call.
		InitializeComponent();
	}
}
