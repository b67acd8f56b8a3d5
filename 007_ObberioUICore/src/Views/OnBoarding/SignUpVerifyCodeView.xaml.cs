/*
 * Builds a compiled XAML page and, whenever it appears, lets VerifyCodeView run its own appearing
 * logic after the base page's.
 */
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.OnBoarding
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignUpVerifyCodeView : BaseBottomButtonView
    {
        public SignUpVerifyCodeView()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            VerifyCodeView.OnAppearing();
        }
    }
}
