/*
 * Watches an embedded web form, reading its confirmation message after each page load via
 * JavaScript; only when that text contains the success phrase does it show the loading indicator
 * and ask the view model to complete the application, reporting failures in an alert.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuitabilityView : BaseView
    {
        public SuitabilityView()
        {
            InitializeComponent();
        }

        private async void Handle_Navigated(object sender, WebNavigatedEventArgs e)
        {
            LoadingIndicator.IsVisible = false;

            var result =
                await CurrentWebView.EvaluateJavaScriptAsync(
                    "document.getElementsByClassName(\"freebirdFormviewerViewResponseConfirmationMessage\")[0].textContent");

            // An empty or missing message means the form was not submitted yet, so the indicator
            // stays hidden.
            if(string.IsNullOrEmpty(result))
            {
                return;
            }

            if(!result.Contains("Success! Your application has been submitted"))
            {
                return;
            }

            LoadingIndicator.IsVisible = true;

            try
            {
                await (BindingContext as SuitabilityViewModel).OnApplicationCompleted();
            }
            catch (Exception ex)
            {
                // The indicator is hidden again before the alert.
                LoadingIndicator.IsVisible = false;
                await Application.Current.MainPage.DisplayAlert("Error", ex.Message, "OK");
            }
        }
    }
}
