/*
 * A Grid view whose child controls are declared in its XAML.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Positions
{
	public partial class AvailableFundsView : Grid
	{
		public AvailableFundsView()
		{
			// Loads the XAML-declared layout; it must run before children are used.
			InitializeComponent();
		}
	}
}
