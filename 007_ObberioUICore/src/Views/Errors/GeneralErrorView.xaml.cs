/*
 * Code-behind for a Xamarin.Forms content view whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Errors
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class GeneralErrorView : ContentView
	{
		public GeneralErrorView()
		{
		    // Builds the XAML-defined children; without this call the view stays empty.
		    InitializeComponent();
		}
	}
}
