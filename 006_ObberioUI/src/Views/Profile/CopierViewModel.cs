/*
 * Loads one copier's profile by id and exposes its name, strategy count, picture upload time and
 * not-found or error flags for binding, alongside a child stats view model that gets the same id.
 * Init must run first because it stores the id that every load needs; each appearance starts a new
 * load, and disappearing disposes the latest subscription. The strategies command first checks for
 * a linked execution provider, offering to link or sign up if none is set, and only then
 * navigates. IsBusy stops commands from overlapping.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reactive.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure;
using Obberio.UI.Commands;
using Obberio.UI.Extensions;
using Obberio.UI.Queries;

namespace Obberio.UI.Views.Profile
{
    public class CopierViewModel : BaseViewModel, IErrorAware
    {
        private string fullName = string.Empty;
        public string FullName
        {
            get => fullName;
            set
            {
                // Each setter raises a change notification only when the value really changes.
                // This one compares names ordinally, so a change in letter case counts as a new
                // value.
                if (string.Equals(fullName, value, StringComparison.Ordinal))
                    return;

                fullName = value;
                OnPropertyChanged(nameof(FullName));
            }
        }

        private int numStrategies = 0;
        public int NumStrategies
        {
            get => numStrategies;
            set
            {
                if (numStrategies == value)
                    return;

                numStrategies = value;
                OnPropertyChanged(nameof(NumStrategies));
            }
        }

        private bool hasNumStrategies = false;
        public bool HasNumStrategies
        {
            get => hasNumStrategies;
            set
            {
                if (hasNumStrategies == value)
                    return;
                
                hasNumStrategies = value;
                OnPropertyChanged(nameof(HasNumStrategies));
            }
        }

        /// <summary>
        /// OnError sets this flag and HasError so that at most one of them is true, and a
        /// successful load clears both.
        /// </summary>
        private bool isNotFound = false;
        public bool IsNotFound
        {
            get => isNotFound;
            set
            {
                if (isNotFound == value)
                    return;
                
                isNotFound = value;
                OnPropertyChanged(nameof(IsNotFound));
            }
        }

        private bool hasError;
        public bool HasError
        {
            get => hasError;
            set
            {
                if (hasError == value)
                    return;
                
                hasError = value;
                OnPropertyChanged(nameof(HasError));
            }
        }

        private DateTime? lastPictureUploaded;
        public DateTime? LastPictureUploaded
        {
            get => lastPictureUploaded;
            set
            {
                if (Equals(lastPictureUploaded, value))
                    return;

                lastPictureUploaded = value;
                OnPropertyChanged(nameof(LastPictureUploaded));
            }
        }

        private StatsViewModel statsViewModel;
        public StatsViewModel Stats
        {
            get => statsViewModel;
            set
            {
                if (Equals(statsViewModel, value))
                    return;
                
                statsViewModel = value;
                OnPropertyChanged(nameof(Stats));
            }
        }

        public ICommand FollowCommand { get; }

        public ICommand StrategiesCommand { get; }

        public ICommand RiskWarningCommand { get; }

        public ICommand RetryCommand { get; }
        
        public ICommand UriCommand { get; }
        
        private bool hasExecutionAccount;
        public bool HasExecutionAccount
        {
            get => hasExecutionAccount;
            set
            {
                if (hasExecutionAccount == value)
                    return;

                hasExecutionAccount = value;
                OnPropertyChanged(nameof(HasExecutionAccount));
            }
        }
        
        private AccountLinkedType? linkedType;
        public AccountLinkedType? LinkedType
        {
            get => linkedType;
            set
            {
                if (Equals(linkedType, value))
                    return;

                linkedType = value;
                OnPropertyChanged(nameof(LinkedType));
            }
        }

        private readonly CopierQuery copierQuery;
        private readonly IExecutionSettings executionSettings;
        private readonly NavigateToExecutionSignUpCommand navigateToExecutionSignUpCommand;
        private readonly NavigateToExecutionLinkCommand navigateToExecutionLinkCommand;
        
        /// <summary>
        /// Stays null until Init runs, and while it is null GetCopierProfile does nothing.
        /// </summary>
        private int? copierId;
        /// <summary>
        /// Holds the subscription from the most recent GetCopierProfile call, whether that came
        /// from appearing or from RetryCommand, so that OnViewDisappearing can dispose it.
        /// </summary>
        private IDisposable profileSubscription;

        public CopierViewModel(
            IExecutionSettings executionSettings,
            CopierQuery copierQuery,
            NavigateToExecutionSignUpCommand navigateToExecutionSignUpCommand,
            NavigateToExecutionLinkCommand navigateToExecutionLinkCommand,
            StatsViewModel statsViewModel)
        {
            this.copierQuery = copierQuery;
            this.executionSettings = executionSettings;
            this.navigateToExecutionSignUpCommand = navigateToExecutionSignUpCommand;
            this.navigateToExecutionLinkCommand = navigateToExecutionLinkCommand;
            Stats = statsViewModel;

            StrategiesCommand = new AsyncCommand(async () => await OnStrategiesCommand(), _ => !IsBusy);
            // Retrying runs the same load as a view appearance.
            RetryCommand = new Microsoft.Maui.Controls.Command(GetCopierProfile, () => !IsBusy);
            UriCommand = new AsyncCommand<string>(OnUriCommand, _ => !IsBusy);
        }

        public void Init(int? copierId)
        {
            this.copierId = copierId;

            // Stats is passed the same id, which may be null, through its own navigation object.
            Stats?.Init(new StatsViewModel.NavObj() {CopierId = copierId});

            // The vendor check is an exact, case-sensitive string match. Any other value,
            // including null, makes the strategy count visible.
            HasNumStrategies = executionSettings.GetExecutionVendor() != "cTrader";
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            Stats?.OnViewAppearing();
            
            GetCopierProfile();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            Stats?.OnViewDisappearing();

            profileSubscription?.Dispose();
        }

        /// <summary>
        /// Returns true only when a provider is already stored. Otherwise it shows an action sheet
        /// with a link option, plus a sign-up option when sign-up is enabled. Every path after the
        /// sheet returns false: choosing link or sign-up navigates to that flow, while cancelling
        /// or dismissing matches neither option, so the caller stops in all three cases.
        /// </summary>
        private async Task<bool> HasExecutionAccountConnected()
        {
            if (!string.IsNullOrEmpty(executionSettings.GetExecutionProvider()))
            {
                return true;
            }

            var options = new List<string>()
            {
                Resources.Localization.AppResources.AccountProfileView_BrokerLink
            };
            if (AppConfig.Settings.HasSignUp)
            {
                options.Add(Resources.Localization.AppResources.AccountProfileView_BrokerSignUp);
            }

            var result = await this.DisplayActionSheet(
                Resources.Localization.AppResources.AccountProfileView_BrokerRequiredTitle,
                Resources.Localization.AppResources.AccountProfileView_AlertCancel,
                null,
                options.ToArray());

            if (result == Resources.Localization.AppResources.AccountProfileView_BrokerSignUp)
            {
                await navigateToExecutionSignUpCommand.Execute(this);
                return false;
            }

            if (result == Resources.Localization.AppResources.AccountProfileView_BrokerLink)
            {
                await navigateToExecutionLinkCommand.Execute(this);
            }
            
            return false;
        }

        private void GetCopierProfile()
        {
            if (!copierId.HasValue) return;
            
            // SubscribeOn runs the subscription work on the default scheduler. ObserveOn sends
            // results back to the context captured here, so this method is expected to run on the
            // UI thread, as it does from OnViewAppearing and RetryCommand.
            profileSubscription = copierQuery.Get(copierId.Value)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(model =>
                {
                    // A null model is skipped, which leaves the previously shown values and flags
                    // in place.
                    if (model == null)
                        return;
                    
                    IsNotFound = false;
                    HasError = false;

                    LastPictureUploaded = model?.ImageUploaded;
                    NumStrategies = model?.SignalsCount ?? 0;
                    // A null name results in a null FullName, which OnError treats the same as an
                    // empty name.
                    FullName = model?.Name?.Trim();

                }, OnError);
        }

        private void OnError(Exception ex)
        {
            // The flags change only while no name has been loaded. A failure after a successful
            // load keeps the existing profile on screen and does not flag an error.
            if (string.IsNullOrWhiteSpace(FullName))
            {
                // Example: an HttpRequestException whose message contains "404" sets IsNotFound to
                // true and HasError to false. A timeout or any other exception sets HasError to
                // true instead.
                IsNotFound = ex is HttpRequestException httpEx && httpEx.Message.Contains("404");
                HasError = !IsNotFound;
            }

            // Every exception is logged, whether or not it changed the flags.
            ex.Log();
        }

        private async Task OnStrategiesCommand()
        {
            // Prevents a second strategies navigation from starting while any other busy operation
            // is still running.
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                // If no account is linked, the method returns here, and the finally block still
                // clears IsBusy.
                if (!await HasExecutionAccountConnected())
                    return;

                var navObj = new CopierStrategiesViewModel.NavObj
                {
                    CopierId = copierId
                };
                
                await this.Show<CopierStrategiesViewModel>(navObj);
            }
            finally
            {
                // IsBusy is cleared here even if the account check or the navigation throws.
                IsBusy = false;
            }
        }

        private async Task OnUriCommand(string parameter)
        {
            // A null, relative or malformed string is ignored quietly and never sets IsBusy.
            if (!Uri.TryCreate(parameter, UriKind.Absolute, out var uri))
                return;
            
            try
            {
                IsBusy = true;

                // The result of TryOpenAsync, which reports whether a handler opened the URI, is
                // not used.
                await Microsoft.Maui.ApplicationModel.Launcher.TryOpenAsync(uri);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
