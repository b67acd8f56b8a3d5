/*
 * Code-behind for a Grid whose content is defined in XAML compiled at build time.
 */
namespace Obberio.UI.Core.Views.Profile
{
    using Models;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;


    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BadgesView : Grid
	{
		public BadgesView()
		{
			// Creates the XAML-declared elements; named children are null until this runs.
			InitializeComponent();
        }
    }
}
