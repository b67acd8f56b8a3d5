/*
 * Hosts a web page and, after each navigation, checks whether it shows a finished marker before
 * telling the view model the flow is complete.
 */
using System.Reactive.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CopierSuitabilityView : BaseView
    {
        public CopierSuitabilityView()
        {
            InitializeComponent();
        }

        private async void Handle_Navigated(object sender, WebNavigatedEventArgs e)
        {
            LoadingIndicator.IsVisible = false;
            var isCompleted = await CurrentWebView.EvaluateJavaScriptAsync("document.getElementsByClassName(\"finished\")[0].textContent");
            // No text means the marker is absent; the page stays shown with the loading indicator
            // hidden.
            if (string.IsNullOrEmpty(isCompleted))
            {
                return;
            }
            LoadingIndicator.IsVisible = true;
            (BindingContext as CopierSuitabilityViewModel).CompletedCommand?.Execute(null);
        }
    }
}
