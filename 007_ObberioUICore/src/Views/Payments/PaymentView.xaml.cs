/*
 * Code-behind for a compiled XAML view deriving from BaseView; construction only loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Views.Payments
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PaymentView : BaseView
	{
		public PaymentView()
		{	
			this.InitializeComponent ();
		}
	}
}
