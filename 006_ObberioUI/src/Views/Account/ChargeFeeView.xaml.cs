/*
 * After each web navigation, hides the loading indicator and reads the first element with the
 * form-confirmation class through JavaScript. Only text containing the success message shows the
 * indicator again and hands off to the view model.
 */
namespace Obberio.UI.Views.Account;

public partial class ChargeFeeView
{
    private const string FormSuccessful = "freebirdFormviewerViewResponseConfirmationMessage";
    private const string FormSuccessMessage = "Success! Your application has been submitted";

    public ChargeFeeView()
    {
        InitializeComponent();
    }

    private async void Handle_Navigated(object sender, WebNavigatedEventArgs e)
    {
        LoadingIndicator.IsVisible = false;

        var getResultScript =
            $"document.getElementsByClassName(\"{FormSuccessful}\")[0].textContent";
        var jsResult = await CurrentWebView.EvaluateJavaScriptAsync(getResultScript);

        // An empty or missing result leaves the page as it is.
        if (string.IsNullOrEmpty(jsResult))
        {
            return;
        }

        if (!jsResult.Contains(FormSuccessMessage))
        {
            return;
        }

        LoadingIndicator.IsVisible = true;

        await (BindingContext as ChargeFeeViewModel)!.OnApplicationCompleted();
    }
}
