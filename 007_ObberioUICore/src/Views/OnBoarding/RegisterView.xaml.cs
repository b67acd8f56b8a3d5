/*
 * Hosts the onboarding registration web page and watches where it navigates. If it heads to the
 * configured cancel or success callback URL, the bound RegisterViewModel's matching command runs.
 * The loading indicator is hidden when a page finishes loading.
 */
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Onboarding
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterView : BaseView
    {
        public RegisterView()
        {
            InitializeComponent();
        }

        private void CurrentWebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
            // The cancel URL is checked first, so if both settings point to the same address,
            // cancel wins.
            if (IsUrlMatch(e.Url?.ToLowerInvariant(), AppConfig.Settings.OnboardingCancelCallbackUrl?.ToLowerInvariant()))
            {
                (BindingContext as RegisterViewModel).CancelCommand?.Execute(null);
                return;
            }

            if (IsUrlMatch(e.Url?.ToLowerInvariant(), AppConfig.Settings.OnboardingSuccessfulCallbackUrl?.ToLowerInvariant()))
            {
                (BindingContext as RegisterViewModel).CompleteCommand?.Execute(null);
                return;
            }
        }
        private void CurrentWebView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            LoadingIndicator.IsVisible = false;
        }
        private bool IsUrlMatch(string candidate, string match)
        {
            // A null or relative URL gives no match.
            if (!System.Uri.TryCreate(candidate, System.UriKind.Absolute, out System.Uri candidateBaseUri))
            {
                return false;
            }

            if (!System.Uri.TryCreate(match, System.UriKind.Absolute, out System.Uri matchBaseUri))
            {
                return false;
            }

            return candidateBaseUri.GetLeftPart(System.UriPartial.Path).ToLowerInvariant() ==
                matchBaseUri.GetLeftPart(System.UriPartial.Path).ToLowerInvariant();
        }
    }
}
