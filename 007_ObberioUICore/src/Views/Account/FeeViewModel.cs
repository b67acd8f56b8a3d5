/*
 * Lets the current user view and edit their fee type and fee amount, and save it. When the view
 * appears, the current user's profile stream fills the fee fields. Each profile value and each
 * successful save also records a snapshot that HasChanges compares against. Saving sends only the
 * fee that belongs to the selected type. Data-error queries are passed on to a ValidationTemplate
 * built over this instance.
 */
using System;
using System.ComponentModel;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using FluentValidation;
using MvvmHelpers.Commands;
using Obberio.Domain;
using Obberio.Domain.Enums;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Queries.ProfileQuery;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Views.Account
{
    public class FeeViewModel : BaseViewModel, IDataErrorInfo, INotifyDataErrorInfo
    {
        private string _currencyCode;
        private FeeType? _feeType;
        private decimal? _performanceFee;
        private decimal? _subscriptionFee;
        /// <summary>
        /// Snapshot of the last loaded or saved values, in display units, used only by HasChanges.
        /// </summary>
        private UserProfile _original;

        public string CurrencyCode
        {
            get => _currencyCode;
            set
            {
                if (string.Equals(_currencyCode, value, StringComparison.Ordinal)) return;
                _currencyCode = value;
                OnPropertyChanged(nameof(CurrencyCode));
            }
        }

        public FeeType? FeeType
        {
            get => _feeType;
            set
            {
                if(FeeType == value) return;
                _feeType = value;
                // HasChanges is notified before FeeType itself, so bindings on the save state
                // refresh on every edit.
                OnPropertyChanged(nameof(HasChanges));
                OnPropertyChanged(nameof(FeeType));
            }
        }

        public decimal? PerformanceFee
        {
            get => _performanceFee;
            set
            {
                if (PerformanceFee == value) return;
                _performanceFee = value;
                OnPropertyChanged(nameof(HasChanges));
                OnPropertyChanged(nameof(PerformanceFee)); 
            }
        }

        public ICommand UpdateCommand { get; }

        public decimal? SubscriptionFee
        {
            get => _subscriptionFee;
            set
            {
                if (SubscriptionFee == value) return;
                _subscriptionFee = value;
                OnPropertyChanged(nameof(HasChanges));
                OnPropertyChanged(nameof(SubscriptionFee));
            }
        }

        private readonly IProfileQuery profileQuery;
        private readonly IUpdateFeeCommand updateFeeCommand;
        private readonly ISettingsService settingsService;
        private IDisposable profileSubscription;

        /// <summary>
        /// A different fee type from the snapshot always counts as a change. With the same type,
        /// only the fee field for that type is compared. Any other type, including null on both
        /// sides, reports no change.
        /// </summary>
        public bool HasChanges
        {
            get
            {
                if (FeeType == Original?.FeeType)
                {
                    if (FeeType == Domain.Enums.FeeType.Subscription && SubscriptionFee != Original?.Fee) return true;
                    if (FeeType == Domain.Enums.FeeType.Performance) return PerformanceFee != Original?.Fee;
                    return false;
                }
                return true;
            }
        }

        private UserProfile Original
        {
            get => _original;
            set
            {
                if (Equals(_original, value)) return;
                _original = value;
                OnPropertyChanged(nameof(HasChanges));
                OnPropertyChanged(nameof(Original));
            }
        }

        private ValidationTemplate validationTemplate;
        public FeeViewModel(IProfileQuery profileQuery, IUpdateFeeCommand updateFeeCommand, ISettingsService settingsService)
        {
            this.profileQuery = profileQuery;
            this.updateFeeCommand = updateFeeCommand;
            this.settingsService = settingsService;
            this.UpdateCommand = new AsyncCommand(OnUpdateCommand);

            // Built with this instance, so every data-error member below reads its results.
            validationTemplate = new ValidationTemplate(this);
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            GetProfile();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            profileSubscription?.Dispose();
        }

        /// <summary>
        /// SynchronizationContext.Current is read at subscribe time, so updates are marshalled to
        /// whatever context called OnViewAppearing. Errors are swallowed by the empty handler. Each
        /// value pushed by the stream overwrites unsaved edits and resets the snapshot.
        /// </summary>
        private void GetProfile() => profileSubscription =
            profileQuery.Get(settingsService.GetCurrentUserId()).ObserveOn(SynchronizationContext.Current)
                .Subscribe(model =>
                {
                    FeeType = model.FeeType;
                    // A performance fee is held as a fraction and shown scaled by 100, for example
                    // 0.2 becomes 20. The field for the type not in use is set to null.
                    PerformanceFee = model.FeeType == Domain.Enums.FeeType.Performance ? model.Fee * 100 : default;
                    SubscriptionFee = model.FeeType == Domain.Enums.FeeType.Subscription ? model.Fee : default;
                    SetOriginal();
                }, _ => { });

        private async Task OnUpdateCommand()
        {
            IsBusy = true;
            try
            {
                // Any type other than Performance, including null, sends SubscriptionFee. A
                // performance value is scaled back, for example 20 is sent as 0.2.
                await updateFeeCommand.Execute(FeeType, FeeType != Domain.Enums.FeeType.Performance ? SubscriptionFee : PerformanceFee / 100);
                // Runs only after a successful save, so after a failure HasChanges stays true.
                SetOriginal();
            }
            catch (Exception)
            {
                await this.DisplayAlert("Error", "There was an error updating the fee. Please contact support", Resources.AlertMessage_OK);
            }
            finally
            {
                // Clears the busy flag whether the save succeeded or the alert was shown.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Stores PerformanceFee in display units, matching what HasChanges compares against.
        /// </summary>
        private void SetOriginal() => Original = new UserProfile
        {
            FeeType = FeeType,
            Fee = FeeType == Domain.Enums.FeeType.Subscription ? SubscriptionFee : PerformanceFee,
        };

        string IDataErrorInfo.Error => ((IDataErrorInfo) validationTemplate).Error;

        string IDataErrorInfo.this[string propertyName] => ((IDataErrorInfo)validationTemplate)[propertyName];
        event EventHandler<DataErrorsChangedEventArgs> INotifyDataErrorInfo.ErrorsChanged
        {
            add => ((INotifyDataErrorInfo) validationTemplate).ErrorsChanged += value;
            remove => ((INotifyDataErrorInfo)validationTemplate).ErrorsChanged -= value;
        }

        bool INotifyDataErrorInfo.HasErrors => ((INotifyDataErrorInfo)validationTemplate).HasErrors;

        System.Collections.IEnumerable INotifyDataErrorInfo.GetErrors(string propertyName) => ((INotifyDataErrorInfo) validationTemplate).GetErrors(propertyName);
    }

    public class FeeViewModelValidator : AbstractValidator<FeeViewModel>
    {
        public FeeViewModelValidator()
        {
            // The 0 to 50 bounds apply to the displayed performance value, which is the stored
            // fraction times 100. Each rule applies only while its fee type is selected.
            When(m => m.FeeType == Domain.Enums.FeeType.Performance, () =>
                RuleFor(m => m.PerformanceFee).LessThanOrEqualTo(50m).GreaterThanOrEqualTo(0m));

            When(m => m.FeeType == Domain.Enums.FeeType.Subscription, () =>
                RuleFor(m => m.SubscriptionFee).GreaterThanOrEqualTo(0m));
        }
    }
}
