/*
 * Code-behind for a XAML page that shows a web page under a loading indicator and hides the
 * indicator once navigation completes.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.WebView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ObberioWebView : BaseView
    {
        public ObberioWebView()
        {
            InitializeComponent();
            NavigationPage.SetBackButtonTitle(this, "Back");
        }

        void Handle_Navigated(object sender, Xamarin.Forms.WebNavigatedEventArgs e)
        {
            // Hidden after any navigation ends, whatever its result.
            this.LoadingIndicator.IsVisible = false;
        }
    }
}
