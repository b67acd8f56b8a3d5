/*
 * Watches an embedded web page after each navigation. When the page's confirmation text reports a
 * submitted application, it shows the loading indicator and hands off to the view model's
 * completion step.
 */
using PropertyChanged;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Account
{
    public partial class ChargeFeeView : BaseView
    {
        public ChargeFeeView()
        {
            InitializeComponent();
        }

        async void Handle_Navigated(object sender, WebNavigatedEventArgs e)
        {
            // The indicator is hidden after every navigation and is shown again only once the
            // success text is found.
            LoadingIndicator.IsVisible = false;
            string Result = await CurrentWebView.EvaluateJavaScriptAsync("document.getElementsByClassName(\"freebirdFormviewerViewResponseConfirmationMessage\")[0].textContent");

            if(string.IsNullOrEmpty(Result))
                return;

            if (!Result.Contains("Success! Your application has been submitted")) 
                return;

            LoadingIndicator.IsVisible = true;

            await (BindingContext as ChargeFeeViewModel).OnApplicationCompleted();
        }
    }
}
