/*
 * Loads a broker's fee URL for display and, once the flow is reported complete, records the fee
 * change and moves to the fee screen. Init subscribes to GetChargeFeeUri, which looks up the
 * broker by the configured white-label name and parses its FeeUrl. A valid absolute URI sets Url,
 * an unparseable one leaves Url unchanged, and a faulted lookup sets IsError.
 * OnApplicationCompleted drops that subscription before UpdateChargeFee closes this view, executes
 * the update command and shows FeeViewModel, turning any exception into an alert.
 */
using System;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers.Commands;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Queries;

namespace Obberio.UI.Core.Views.Account
{
    public class ChargeFeeViewModel : BaseViewModel
    {
        private string url;
        private bool isError;
        private readonly IUpdateChargeFeeCommand updateChargeFeeCommand;
        private readonly IBrokerQuery brokerQuery;
        private IDisposable uriSubscription;

        public string Url
        {
            get => url;
            set
            {
                // Ordinal equality skips PropertyChanged when the same text is assigned again; two
                // nulls also count as equal here.
                if (string.Equals(url, value, StringComparison.Ordinal))
                {
                    return;
                }

                url = value;
                OnPropertyChanged();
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
                OnPropertyChanged();
            }
        }

        public ICommand CancelCommand { get; }

        public ChargeFeeViewModel(IUpdateChargeFeeCommand updateChargeFeeCommand, IBrokerQuery brokerQuery)
        {
            this.updateChargeFeeCommand = updateChargeFeeCommand;
            this.brokerQuery = brokerQuery;
            // The cancel command is enabled only while IsBusy is false, and the predicate ignores
            // its parameter.
            CancelCommand = new AsyncCommand(OnCancelCommand, _ => !IsBusy);
        }

        public void Init()
        {
            // Disposing any earlier subscription means that if Init is called twice, only the
            // latest lookup can set Url or IsError.
            uriSubscription?.Dispose();
            uriSubscription = GetChargeFeeUri()
                .ToObservable()
                .Subscribe(
                    uri =>
                    {
                        if (uri == null)
                        {
                            return;
                        }

                        Url = uri.ToString();
                    },
                    _ => { IsError = true; });
        }

        public async Task OnApplicationCompleted()
        {
            // Disposing first stops a still-pending lookup from setting Url or IsError after the
            // view has moved on.
            uriSubscription?.Dispose();
            await UpdateChargeFee();
        }

        private async Task<Uri> GetChargeFeeUri()
        {
            // Falls back to "Obberio" when no white-label broker is configured.
            var broker = await brokerQuery.Get(AppConfig.Settings.WhiteLabelBroker ?? "Obberio");
            // A relative or malformed FeeUrl yields null instead of an exception, so Init leaves
            // Url as it was and does not set IsError.
            return Uri.TryCreate(broker.FeeUrl, UriKind.Absolute, out var uri) ? uri : null;
        }

        private async Task OnCancelCommand()
        {
            await this.Close();
        }

        private async Task UpdateChargeFee()
        {
            try
            {
                // Close runs before the update command, so when the command throws, the alert is
                // raised after this view has already been closed.
                await this.Close();
                await updateChargeFeeCommand.Execute();
                await this.Show<FeeViewModel>();
            }
            catch (Exception)
            {
                await ((INavigationAware)this).DisplayAlert(
                    title: Resx.Resources.AlertMessage_ErrorTitle,
                    message: Resx.Resources.ChargeFeeViewModel_ErrorProcessingMessage,
                    cancel: Resx.Resources.AlertMessage_OK);
            }
        }
    }
}
