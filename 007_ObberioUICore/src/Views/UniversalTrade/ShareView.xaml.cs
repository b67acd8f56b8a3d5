/*
 * Code-behind for a XAML page deriving from BaseView, adding no behaviour beyond loading its
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.UniversalTrade
{
	public partial class ShareView : BaseView
	{
		public ShareView ()
		{
			// Builds the paired XAML layout; named elements exist only after this call.
			InitializeComponent ();
		}
    }
}
