/*
 * Edits or removes the current user's auto-copy of one signal provider. Init must run first,
 * because the query in OnViewAppearing and both commands use the SignalProviderUserId it sets.
 * Each time the view appears, a query subscription fills Details and PerformanceFee with the saved
 * settings, and the subscription is disposed when the view disappears. The update command
 * validates Details, asks for confirmation, sends Details as a model and closes to the root page.
 * The delete command asks for confirmation, deletes by provider user id and closes to the root
 * page as well.
 */
using System;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Obberio.Domain;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Resx;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Profile
{
    public class UpdateAutoCopyViewModel : BaseViewModel
    {
        public class NavObj
        {
            public string SignalProviderName { get; set; }

            public string SignalProviderUserId { get; set; }

            public decimal CapitalToRisk { get; set; }

            public int AmountToMirror { get; set; }

            public bool TradingEnabled { get; set; }

            /// <summary>
            /// The strategy copied and its name, as 006's StrategyViewModel opens this screen.
            /// </summary>
            public string StrategyName { get; set; }

            public int StrategyId { get; set; }
        }

        private AutoCopyDetailsViewModel details;
        private ICommand updateCommand;
        private ICommand deleteCommand;
        private string signalProviderUserId;
        private string signalProviderName;
        private bool tradingEnabled;
        private bool isUpdating;
        /// <summary>
        /// Null means no fee was returned, which HasPerformanceFee exposes as false.
        /// </summary>
        private decimal? performanceFee;
        private readonly ISettingsService settingsService;
        private readonly IAutoCopyQuery autoCopyQuery;
        private readonly IUpdateAutoCopyCommand updateAutoCopyCommand;
        private readonly IDeleteAutoCopyCommand deleteAutoCopyCommand;
        /// <summary>
        /// Replaced on each appearing and disposed on disappearing, so at most one query
        /// subscription feeds this view while it is shown.
        /// </summary>
        private IDisposable autoCopySubscription;

        public AutoCopyDetailsViewModel Details
        {
            get => details;
            set {
                if (Equals(details, value)) {
                    return;
                }
                details = value;
                OnPropertyChanged(nameof(Details));
            }
        }

        public ICommand UpdateAutoCopyCommand
        {
            get => updateCommand;
            set {
                if (Equals(updateCommand, value)) {
                    return;
                }
                updateCommand = value;
                OnPropertyChanged(nameof(UpdateAutoCopyCommand));
            }
        }

        public ICommand DeleteAutoCopyCommand
        {
            get => deleteCommand;
            set {
                if (Equals(deleteCommand, value)) {
                    return;
                }
                deleteCommand = value;
                OnPropertyChanged(nameof(DeleteAutoCopyCommand));
            }
        }

        public string SignalProviderUserId
        {
            get => signalProviderUserId;
            set {
                if (string.Equals(signalProviderUserId, value, StringComparison.Ordinal)) {
                    return;
                }
                signalProviderUserId = value;
                OnPropertyChanged(nameof(SignalProviderUserId));
            }
        }

        public string SignalProviderName
        {
            get => signalProviderName;
            set {
                if (string.Equals(signalProviderName, value, StringComparison.Ordinal)) {
                    return;
                }
                signalProviderName = value;
                OnPropertyChanged(nameof(SignalProviderName));
            }
        }

        public bool TradingEnabled
        {
            get => tradingEnabled;
            set {
                if (tradingEnabled == value) {
                    return;
                }
                tradingEnabled = value;
                OnPropertyChanged(nameof(TradingEnabled));
            }
        }

        public bool IsUpdating
        {
            get => isUpdating;
            set {
                if (isUpdating == value) {
                    return;
                }
                isUpdating = value;
                OnPropertyChanged(nameof(IsUpdating));
            }
        }

        public decimal? PerformanceFee
        {
            get => performanceFee;
            set {
                // Decimal equality compares numeric value, so a change from 1.0 to 1.00 raises no
                // notification.
                if (Equals(PerformanceFee, value)) {
                    return;
                }
                performanceFee = value;
                // HasPerformanceFee is derived from this value and has no setter of its own, so it
                // has to be notified here.
                OnPropertyChanged(nameof(HasPerformanceFee));
                OnPropertyChanged(nameof(PerformanceFee));
            }
        }

        public bool HasPerformanceFee => PerformanceFee != null;

        public UpdateAutoCopyViewModel(AutoCopyDetailsViewModel details, ISettingsService settingsService, IAutoCopyQuery autoCopyQuery, IUpdateAutoCopyCommand updateAutoCopyCommand, IDeleteAutoCopyCommand deleteAutoCopyCommand)
        {
            Details = details;

            this.settingsService = settingsService;
            this.autoCopyQuery = autoCopyQuery;
            this.updateAutoCopyCommand = updateAutoCopyCommand;
            this.deleteAutoCopyCommand = deleteAutoCopyCommand;

            // The Command runs the async handler without awaiting it, so Execute returns before
            // the update finishes.
            UpdateAutoCopyCommand = new Command(async () => await OnUpdateAutoCopy());
            DeleteAutoCopyCommand = new Command(async () => await OnDeleteAutoCopy());
        }

        /// <summary>
        /// Only the provider id, the provider name and the trading flag are copied from the
        /// navigation object; the other NavObj fields are not read here.
        /// </summary>
        public void Init(UpdateAutoCopyViewModel.NavObj navObj)
        {
            SignalProviderUserId = navObj.SignalProviderUserId;
            SignalProviderName = navObj.SignalProviderName;
            TradingEnabled = navObj.TradingEnabled;
        }

        public override void OnViewAppearing()
        {
            // The base call runs before the query so the base class can finish its own appearing
            // work first.
            base.OnViewAppearing();
            GetAutoCopyDetails();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            autoCopySubscription?.Dispose();
        }

        private void GetAutoCopyDetails()
        {
            // SubscribeOn starts the query on the thread pool. SynchronizationContext.Current is
            // read when this method runs, so the callbacks come back to the thread that called
            // OnViewAppearing.
            autoCopySubscription = autoCopyQuery.Get(settingsService.GetCurrentUserId(), SignalProviderUserId)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(m => 
                    {
                        PerformanceFee = m.PerformanceFee;
                        Details.TradeSizeType = m.TradeSizeType;
                        Details.IsRoundUpToMinimumSize = m.IsRoundUpToMinimumSize;
                        // A non-fixed size type uses TradeSizeValue as the proportion, defaulting
                        // to 1, and FixedSize falls back to 0.01. For example, Fixed with a value
                        // of 0.5 gives Proportional 1 and FixedSize 0.5, while a non-fixed type
                        // with a null value gives Proportional 1 and FixedSize 0.01.
                        Details.Proportional = m.TradeSizeType != AutoCopyTradeSizeType.Fixed ? m.TradeSizeValue ?? 1 : 1;
                        Details.FixedSize = m.TradeSizeType == AutoCopyTradeSizeType.Fixed ? m.TradeSizeValue ?? 0.01m : 0.01m;
                    },
                    async _ => {
                        // After an error Rx ends the subscription, so no more values arrive until
                        // the view appears again.
                        await this.DisplayAlert(Resources.AutoCopyView_Error_Title, Resources.Uncopy_Error_Description, Resources.AlertMessage_OK);
                    });
        }

        private async Task OnUpdateAutoCopy()
        {
            // Validation comes first, so invalid input never reaches the confirmation dialog.
            if (!await Details.Validate()) {
                return;
            }
            if (!await this.DisplayAlert(Resources.EditCopy_Text, string.Format(Resources.EditCopy_Confirmation_Text, SignalProviderName), Resources.AlertMessage_Yes, Resources.AlertMessage_Cancel)) {
                return;
            }

            // This check runs after the dialogs. A second tap while an update is running still
            // shows the confirmation, then stops here.
            if (IsUpdating) {
                return;
            }
            // Any exception from the update, the success alert or the navigation lands in the
            // catch block. On success, IsBusy and IsUpdating stay true because the page is closed.
            try {
                IsBusy = true;
                IsUpdating = true;
                await updateAutoCopyCommand.Execute(Details.ToModel(settingsService.GetCurrentUserId(), SignalProviderUserId));
                await this.DisplayAlert(Resources.Edit_Copy_Success_Title, string.Format(Resources.Edit_Copy_Success, SignalProviderName), Resources.AlertMessage_OK);
                await this.CloseToRoot();
            } catch (Exception) {
                await this.DisplayAlert(Resources.AutoCopyView_Error_Title, Resources.Uncopy_Error_Description, Resources.AlertMessage_OK
                );
                // Both flags are reset only on failure, so the user can try again from the same
                // page.
                IsUpdating = false;
                IsBusy = false;
            }
        }

        /// <summary>
        /// Unlike update, there is no IsUpdating guard here; only IsBusy is set.
        /// </summary>
        private async Task OnDeleteAutoCopy()
        {
            if (!await this.DisplayAlert(Resources.Uncopy_Confirmation_Title, string.Format(Resources.Uncopy_Confirmation_Text, SignalProviderName), Resources.AlertMessage_Yes, Resources.AlertMessage_Cancel))
            {
                return;
            }

            try {
                IsBusy = true;
                // The delete is keyed by the provider's user id alone; the current user id is not
                // passed.
                await deleteAutoCopyCommand.Execute(SignalProviderUserId);
                await this.DisplayAlert(Resources.Uncopy_Success_Title, string.Format(Resources.Uncopy_Success, SignalProviderName), Resources.AlertMessage_OK);
                await this.CloseToRoot();
            } catch (Exception) {
                await this.DisplayAlert(Resources.AutoCopyView_Error_Title, Resources.Uncopy_Error_Description, Resources.AlertMessage_OK
                );
                // IsBusy is cleared only after the error alert has been dismissed.
                IsBusy = false;
            }
        }
    }
}
