/*
 * Code-behind for a XAML-defined view based on BaseView; its XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Profile
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AutoCopyPendingView : BaseView
	{
		public AutoCopyPendingView()
		{
			// Builds the child elements declared in XAML; named elements stay null until this
			// runs.
			InitializeComponent();
		}
	}
}
