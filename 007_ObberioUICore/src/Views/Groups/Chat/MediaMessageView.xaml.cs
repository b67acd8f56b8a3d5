 /*
  * Code-behind for a list cell whose layout comes from XAML compiled at build time.
  */
 using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Groups.Chat
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class MediaMessageView : Xamarin.Forms.ViewCell
    {
		public MediaMessageView ()
		{
			// Builds the child views declared in XAML; without this call the cell stays empty.
			InitializeComponent ();
		}
	}
}
