/*
 * Login code-verification page that passes its appearing event on to the embedded VerifyCodeView.
 */
using Obberio.UI.Core.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.OnBoarding
{
    public partial class LoginVerifyCodeView : BaseBottomButtonView
    {
		public LoginVerifyCodeView ()
		{
			InitializeComponent ();
		}

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs after the base page handling, so the embedded control's appearing logic comes
            // last.
            VerifyCodeView.OnAppearing();
        }
    }
}
