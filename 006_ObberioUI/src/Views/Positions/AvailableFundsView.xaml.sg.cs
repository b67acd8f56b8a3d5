/*
 * Code-behind for a MAUI Grid whose contents are declared in XAML.
 */
using Microsoft.Maui.Controls;

namespace Obberio.UI.Views.Positions;

public partial class AvailableFundsView : Grid
{
	public AvailableFundsView()
	{
		// Builds the child elements declared in the paired XAML markup.
		InitializeComponent();
	}
}
