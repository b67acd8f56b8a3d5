/*
 * Drives a broker login screen that turns a username and password into a linked execution account.
 * Init takes the broker's execution providers and sign-up URL, picks the first provider, then
 * SetDefaults applies the saved link type and provider and loads a saved username in the
 * background. The bottom button checks the link type and credentials and runs a linkable-accounts
 * query for the chosen provider. It tags the first returned account and its trading accounts with
 * the link type, then navigates to the trading-account chooser. The username subscription started
 * in SetDefaults is disposed when the view disappears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers.Commands;
using Obberio.Domain;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.UI.Core.Bootstrapper;
using Obberio.UI.Core.Models;
using Obberio.UI.Models;
using Obberio.UI.Core.Resx;
using Xamarin.Essentials;

namespace Obberio.UI.Core.Views.OnBoarding.Broker
{
    public class BrokerLoginViewModel : BaseBottomButtonViewModel
    {
        /// <summary>
        /// Stays null until the user picks a role or settings supply one; OnBottomButton will not
        /// query while it is null.
        /// </summary>
        AccountLinkedType? linkedType;
        string username;
        string password;
        readonly ILinkableExecutionAccountsQueryFactory linkExecutionQueryFactory;
        readonly ISettingsService settingsService;
        IEnumerable<ExecutionProviderModel> executionProviders;
        ExecutionProviderModel executionProvider;
        /// <summary>
        /// Created by SetDefaults and disposed in OnViewDisappearing, so a late username result
        /// cannot overwrite the field after the screen has gone.
        /// </summary>
        IDisposable usernameSubscription;
        string signUpUrl;

        public ICommand OnBackCommand { get; }

        public ICommand CreateAccountCommand { get; }

        public ICommand PhoneCommand { get; }

        public AccountLinkedType? LinkedType
        {
            get
            {
                return linkedType;
            }
            set
            {
                if (LinkedType == value)
                    return;

                linkedType = value;
                OnPropertyChanged(nameof(LinkedType));
            }
        }

        public string Username
        {
            get
            {
                return username;
            }
            set
            {
                if (string.Equals(username, value, StringComparison.Ordinal)) return;

                username = value;
                OnPropertyChanged(nameof(Username));
            }
        }

        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                if (string.Equals(password, value, StringComparison.Ordinal)) return;

                password = value;
                OnPropertyChanged(nameof(Password));
            }
        }

        public IEnumerable<ExecutionProviderModel> ExecutionProviders
        {
            get
            {
                return executionProviders;
            }
            set
            {
                if (Equals(ExecutionProviders, value)) return;

                executionProviders = value;
                OnPropertyChanged(nameof(ExecutionProviders));
            }
        }

        public ExecutionProviderModel ExecutionProvider
        {
            get
            {
                return executionProvider;
            }
            set
            {
                if (Equals(executionProvider, value)) return;

                executionProvider = value;
                OnPropertyChanged(nameof(ExecutionProvider));
            }
        }
        
        public bool HasSignUp => AppConfig.Settings.HasSignUp;

        public BrokerLoginViewModel(
            ILinkableExecutionAccountsQueryFactory linkExecutionQueryFactory,
            ISettingsService settingsService
            )
        {
            this.linkExecutionQueryFactory = linkExecutionQueryFactory;
            this.settingsService = settingsService;
            OnBackCommand = new AsyncCommand(() => this.CloseModal(true));
            CreateAccountCommand = new AsyncCommand(OnCreateAccountCommand);
            PhoneCommand = new AsyncCommand<string>(OnPhoneCommand);
        }

        /// <summary>
        /// Must run before the bottom button is used, since ExecutionProvider is only set here; a
        /// null provider list leaves it null.
        /// </summary>
        public void Init(BrokerModel broker)
        {
            ExecutionProviders = broker.ExecutionProviders;
            ExecutionProvider = ExecutionProviders?.FirstOrDefault();
            signUpUrl = broker.SignUpUrl;
            // Runs after the provider list is set so a saved provider code can replace the
            // first-item default chosen just above.
            SetDefaults();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            usernameSubscription?.Dispose();
        }

        protected override async Task OnBottomButton()
        {
            BottomButtonIsBusy = true;
            IsBusy = true;

            try
            {
                // Shows an alert and returns without throwing; the finally block still clears both
                // busy flags.
                if (!LinkedType.HasValue)
                {
                    await this.DisplayAlert(Resources.AlertMessage_ErrorTitle, "Please specify whether you are a copier or signal provider", Resources.AlertMessage_OK);
                    return;
                }

                // Empty credentials are thrown as LoginFailedException so they show the same alert
                // as a rejected login.
                if(string.IsNullOrEmpty(Username) || string.IsNullOrEmpty(Password))
                {
                    throw new LoginFailedException();
                }

                // Only the first account is used; an empty result makes First throw
                // InvalidOperationException, which the general catch turns into the generic error
                // alert.
                var account = (await linkExecutionQueryFactory.Create(ExecutionProvider).Execute(Username, Password, CancellationToken.None)).First();
                account.LinkedType = LinkedType.GetValueOrDefault();

                // ToList gives ForEach a list to run over; a null TradingAccounts collection is
                // skipped.
                account.TradingAccounts?.ToList().ForEach(t => t.LinkType = LinkedType.GetValueOrDefault());
                await this.Show<ChooseTradingAccountViewModel>(new ChooseTradingAccountViewModel.NavParameter
                {
                    ExecutionAccount = account
                });
            }
            catch (InvalidPasswordTypeException)
            {
                await this.DisplayAlert(Resources.InvalidPasswordTypeException_Title, Resources.InvalidPasswordTypeException_Description, Resources.AlertMessage_OK);
            }
            catch (LoginFailedException)
            {
                await this.DisplayAlert(Resources.LoginFailedException_Title, Resources.LoginFailedException_Description, Resources.AlertMessage_OK);
            }
            catch (Exception)
            {
                // Catches anything the two specific handlers do not, including network failures
                // and an empty query result.
                await this.DisplayAlert(Resources.UnobservedTaskException_Title, Resources.UnobservedTaskException_Description, Resources.AlertMessage_OK);
            }
            finally
            {
                // Runs on every exit path, including the early return for a missing link type, so
                // the button is re-enabled.
                BottomButtonIsBusy = false;
                IsBusy = false;
            }
        }

        async Task OnCreateAccountCommand()
        {
            // A missing or relative URL such as "signup" fails the absolute-URI check and the
            // command does nothing.
            if(string.IsNullOrEmpty(signUpUrl) || !Uri.IsWellFormedUriString(signUpUrl, UriKind.Absolute))
            {
                return;
            }

            await Browser.OpenAsync(signUpUrl);
        }

        async Task OnPhoneCommand(string phone)
        {
            // Spaces are removed before building the URI, so "12 34" becomes "tel:1234".
            await Launcher.TryOpenAsync(new Uri($"tel:{phone.Replace(" ", "")}"));
        }

        void SetDefaults()
        {
            LinkedType = this.settingsService.GetExecutionLinkType();

            // The saved provider code is matched against the list; no match or a null list keeps
            // the provider Init chose.
            ExecutionProvider = ExecutionProviders?.FirstOrDefault(ep => ep.ExecutionProviderCode == settingsService.GetExecutionProvider()) ?? ExecutionProvider;

            // The settings lookup is subscribed on the default scheduler, and results are posted
            // to the synchronization context captured here, so Username changes on the calling
            // thread. An empty result leaves any typed username in place. The error handler
            // discards failures, so a failed lookup changes nothing.
            usernameSubscription = GetExecutionUsername()
                .ToObservable()
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(username =>
                {
                    if (string.IsNullOrEmpty(username))
                        return;

                    Username = username;
                },
                _ => { });
        }

        /// <summary>
        /// Wraps the settings call in a task so SetDefaults can turn it into an observable with
        /// ToObservable.
        /// </summary>
        async Task<string> GetExecutionUsername()
        {
            return await this.settingsService.GetExecutionAccountUsername();
        }
    }
}
