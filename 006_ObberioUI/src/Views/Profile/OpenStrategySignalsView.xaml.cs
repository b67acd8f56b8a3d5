/*
 * Code-behind for a XAML view; its constructor only loads the markup.
 */
namespace Obberio.UI.Views.Profile
{
	public partial class OpenStrategySignalsView : BaseView
	{
		public OpenStrategySignalsView()
		{
			// Builds the elements declared in the matching XAML file.
			InitializeComponent();
		}
	}
}
