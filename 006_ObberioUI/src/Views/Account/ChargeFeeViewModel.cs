/*
 * Loads the broker's fee URL into Url for the web page and shows IsError if the lookup fails. When
 * the form is done, OnApplicationCompleted closes this page, runs the charge fee command, then
 * shows FeeViewModel. An alert appears if any step fails.
 */
using System.Reactive.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers.Commands;
using Obberio.Infrastructure;
using Obberio.UI.Commands;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Views.Account;
using Obberio.UI.Extensions;
using Obberio.UI.Queries;
using Obberio.UI.Resources.Localization;

namespace Obberio.UI.Views.Account;

public class ChargeFeeViewModel : BaseViewModel
{
    private string url = null!;
    private bool isError;

    private readonly IUpdateChargeFeeCommand updateChargeFeeCommand;
    private readonly IBrokerQuery brokerQuery;
    private readonly IUserSettings userSettings;

    /// <summary>
    /// Disposed on re-Init and on completion, so a late lookup result can't overwrite Url.
    /// </summary>
    private IDisposable? uriSubscription;

    public string Url
    {
        get => url;
        set
        {
            // Ordinal comparison; assigning an equal value raises no change notification.
            if (string.Equals(url, value, StringComparison.Ordinal))
            {
                return;
            }

            url = value;
            OnPropertyChanged(nameof(Url));
        }
    }

    public bool IsError
    {
        get => isError;
        set
        {
            if (isError == value)
            {
                return;
            }

            isError = value;
            OnPropertyChanged(nameof(IsError));
        }
    }

    public ChargeFeeViewModel(IUpdateChargeFeeCommand updateChargeFeeCommand, IBrokerQuery brokerQuery,
        IUserSettings userSettings)
    {
        this.updateChargeFeeCommand = updateChargeFeeCommand;
        this.brokerQuery = brokerQuery;
        this.userSettings = userSettings;

        // Disabled while IsBusy is true.
        CancelCommand = new AsyncCommand(
            OnCancelCommand,
            _ => !IsBusy);
    }

    public ICommand CancelCommand { get; }

    public void Init()
    {
        // Drops any earlier lookup so only the latest one sets Url.
        uriSubscription?.Dispose();
        uriSubscription = GetChargeFeeUri()
            .ToObservable()
            .Subscribe(uri =>
            {
                // An unusable fee URL leaves Url unchanged and IsError false.
                if (uri == null)
                {
                    return;
                }

                Url = uri.ToString();
            }, _ => { IsError = true; });
    }

    public async Task OnApplicationCompleted()
    {
        uriSubscription?.Dispose();
        await UpdateChargeFee();
    }

    private async Task<Uri?> GetChargeFeeUri()
    {
        string brokerCode = userSettings.GetBrokerCode();
        var broker = await brokerQuery.Get(brokerCode);

        bool isValidUri = Uri.TryCreate(broker.FeeUrl, UriKind.Absolute, out var uri);

        // A relative or malformed FeeUrl, such as "fees/form", gives null.
        return isValidUri ? uri : null;
    }

    private async Task OnCancelCommand()
    {
        await this.Close(true);
    }

    private async Task UpdateChargeFee()
    {
        try
        {
            // The page closes before the command runs; on failure the alert is shown instead of
            // FeeViewModel.
            await this.Close(true);

            await updateChargeFeeCommand.Execute();

            await this.Show<FeeViewModel>(null, true, true);
        }
        catch (Exception)
        {
            await ((INavigationAware)this).DisplayAlert(AppResources.AlertMessage_ErrorTitle,
                AppResources.ChargeFeeViewModel_ErrorProcessingMessage, AppResources.AlertMessage_OK);
        }
    }
}
