/*
 * Shows a table of account details while its view is on screen, and lets the user unlink the
 * account after confirming. The table is built from each value of an account query stream plus the
 * username stored in settings. OnViewAppearing opens the subscription and OnViewDisappearing
 * disposes it, so rows refresh only between those calls. Each account value replaces Rows with a
 * new collection and recomputes IsConnected, while unlinking goes through the injected command.
 */
using System;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers;
using MvvmHelpers.Commands;
using Obberio.Domain;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Views.Account
{
    public class AccountInformationViewModel : BaseViewModel
    {
        private readonly ISettingsService settingsService;
        private readonly IAccountQuery accountQuery;
        private readonly IUnlinkExecutionAccountCommand unlinkExecutionAccountCommand;
        private ObservableRangeCollection<NameValuePairViewModel> rows;
        /// <summary>
        /// Handle to the account query subscription, set each time the view appears and disposed
        /// when it disappears.
        /// </summary>
        private IDisposable accountSubscription;
        private bool isConnected;

        public AccountInformationViewModel(ISettingsService settingsService, IAccountQuery accountQuery,
            IUnlinkExecutionAccountCommand unlinkExecutionAccountCommand)
        {
            this.settingsService = settingsService;
            this.accountQuery = accountQuery;
            this.unlinkExecutionAccountCommand = unlinkExecutionAccountCommand;
            // AsyncCommand lets a binding run the awaited confirmation and unlink from one
            // command.
            this.UnlinkCommand = new AsyncCommand(this.OnUnlinkCommand);
        }

        public ObservableRangeCollection<NameValuePairViewModel> Rows
        {
            get => this.rows;
            set
            {
                // Uses object.Equals, so assigning the same instance raises nothing; each account
                // update builds a new collection, so it always notifies.
                if (object.Equals(this.Rows, value))
                {
                    return;
                }

                this.rows = value;
                this.OnPropertyChanged(nameof(Rows));
            }
        }

        public bool IsConnected
        {
            get => this.isConnected;
            set
            {
                if (this.isConnected == value)
                {
                    return;
                }

                this.isConnected = value;
                this.OnPropertyChanged(nameof(IsConnected));
            }
        }

        public ICommand UnlinkCommand { get; }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // Query work starts on the default scheduler, but values are delivered on the
            // synchronization context captured here, normally the UI thread, so bound properties
            // change where bindings expect.
            this.accountSubscription = this.accountQuery.Get()
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(async (AccountModel account) =>
                {
                    // The account number comes from settings, not from the account value; a null
                    // or empty username marks the view as not connected and leaves the number
                    // blank.
                    var username = await this.settingsService.GetExecutionAccountUsername();
                    this.IsConnected = !string.IsNullOrEmpty(username);

                    this.Rows = new ObservableRangeCollection<NameValuePairViewModel>
                    {
                        new NameValuePairViewModel
                        {
                            Name = Resources.AccountInformationView_AccountNo,
                            Value = username
                        },

                        new NameValuePairViewModel
                        {
                            Name = Resources.AccountInformationView_TradingAccountType,
                            Value = account.Vendor
                        },

                        new NameValuePairViewModel
                        {
                            Name = Resources.AccountInformationView_Status,
                            Value = account.Mode == ExecutionAccountMode.Live ? Resources.AccountInformationView_Status_Live : Resources.AccountInformationView_Status_Demo
                        },
                    };

                    // The margin row is added only when leverage is present; a leverage of 100 is
                    // shown as "100:1". It is added after Rows is assigned, relying on the
                    // collection's own change notification.
                    if (account?.Leverage != null)
                    {
                        this.Rows.Add(new NameValuePairViewModel
                        {
                            Name = Resources.AccountInformationView_MaxMargin,
                            Value = string.Format("{0}:1", account.Leverage)
                        });
                    }
                },
                (Exception error)=>
                 {

                 } );
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            // Null-conditional because the view can disappear without ever having subscribed.
            this.accountSubscription?.Dispose();
        }

        private async Task OnUnlinkCommand()
        {
            // Answering no returns without calling the unlink command.
            if (!await this.DisplayAlert("Unlink account", "Are you sure you want to unlink your account?", Resources.AlertMessage_Yes, Resources.AlertMessage_No))
            {
                return;
            }
         await this.unlinkExecutionAccountCommand.Execute();
        }
    }
}
