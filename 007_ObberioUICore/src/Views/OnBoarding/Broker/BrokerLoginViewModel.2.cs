/*
 * A view model that links a broker execution account. It holds the username, password and chosen
 * execution provider, and when the bottom button is pressed it runs a linkable-accounts query and
 * moves on to trading-account selection. Init must be called with a broker first: it loads the
 * providers and selects the first one, then SetDefaults swaps in the stored provider and fills the
 * username from saved settings in the background. Failures are sent to crash tracking with the
 * username and provider URL, then shown as alerts. One cancellation source is shared by the query
 * and OnViewDisappearing, so leaving the view drops a pending result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.AppCenter.Crashes;
using MvvmHelpers.Commands;
using Obberio.Domain.Queries;
using Obberio.Infrastructure;
using Obberio.UI.Core.Bootstrapper;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Views.Account;
using Xamarin.Essentials;
using static Obberio.UI.Core.Views.Account.ChooseTradingAccountViewModel;

namespace Obberio.UI.Core.Views.Onboarding.Broker
{
    public class BrokerLoginViewModel : BaseBottomButtonViewModel
    {
        private string username;
        private string password;
        private IEnumerable<ExecutionProviderModel> executionProviders;
        private ExecutionProviderModel executionProvider;
        private readonly ILinkableExecutionAccountsQueryFactory linkExecutionQueryFactory;
        private readonly IExecutionSettings executionSettings;
        /// <summary>
        /// Delivers the saved username; it is disposed when the view disappears so a late value no
        /// longer updates the form.
        /// </summary>
        private IDisposable usernameSubscription;
   
        private string signUpUrl;

        /// <summary>
        /// A new source is made for each login attempt; it is cancelled before the next attempt and
        /// when the view disappears.
        /// </summary>
        private CancellationTokenSource cts;

        public ICommand OnBackCommand { get; }
        public ICommand CreateAccountCommand { get; }
        public ICommand ContactCommand { get; }

        public string Username
        {
            get => username;
            set
            {
                // Ordinal comparison makes a change of letter case count as a change, and equal
                // values raise no PropertyChanged.
                if (string.Equals(username, value, StringComparison.Ordinal)) return;
                username = value;
                OnPropertyChanged();
            }
        }

        public string Password
        {
            get => password;
            set
            {
                if (string.Equals(password, value, StringComparison.Ordinal)) return;
                password = value;
                OnPropertyChanged();
            }
        }

        public IEnumerable<ExecutionProviderModel> ExecutionProviders
        {
            get => executionProviders;
            set
            {
                // The static object.Equals accepts null on either side, so clearing the list works
                // without a null check.
                if (Equals(ExecutionProviders, value)) return;
                executionProviders = value;
                OnPropertyChanged();
            }
        }

        public ExecutionProviderModel ExecutionProvider
        {
            get => executionProvider;
            set
            {
                if (Equals(executionProvider, value)) return;
                executionProvider = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Read from app configuration on every get and never notified, so it is fixed for the life
        /// of the view.
        /// </summary>
        public bool HasSignUp => AppConfig.Settings.HasSignUp;

        public BrokerLoginViewModel(ILinkableExecutionAccountsQueryFactory linkExecutionQueryFactory, IExecutionSettings executionSettings)
        {
            this.linkExecutionQueryFactory = linkExecutionQueryFactory;
            this.executionSettings = executionSettings;

            OnBackCommand = new AsyncCommand(() => this.CloseModal(true));
            CreateAccountCommand = new AsyncCommand(OnCreateAccountCommand);
            ContactCommand = new AsyncCommand<string>(OnContactCommand);
        }
				
        /// <summary>
        /// The broker must not be null; if it has no providers, ExecutionProvider stays null.
        /// </summary>
        public void Init(BrokerModel broker)
        {
            ExecutionProviders = broker.ExecutionProviders;
            ExecutionProvider = ExecutionProviders?.FirstOrDefault();
            signUpUrl = broker.SignUpUrl;
            // Must run after ExecutionProviders is set, because it searches that list for the
            // stored provider code.
            SetDefaults();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            usernameSubscription?.Dispose();
            cts?.Cancel();
        }

        protected override async Task OnBottomButton()
        {
            // Ignores repeated taps while an attempt is running; the finally block clears the
            // flag.
            if (BottomButtonIsBusy) return;
            BottomButtonIsBusy = true;
            IsBusy = true;
            try
            {
                // Empty credentials throw LoginFailedException, so they get the same alert and
                // tracking as a login the server rejects, with no network call.
                if (string.IsNullOrEmpty(Username)
                    || string.IsNullOrEmpty(Password))
                {
                    throw new LoginFailedException("Username or password not supplied", null)
                    {
                        Username = Username,
                        Uri = ExecutionProvider?.ExecutionProviderUrl,
                    };
                }

                // Cancels any earlier query before the new token is created, so only the latest
                // attempt can navigate.
                cts?.Cancel();
                cts = new CancellationTokenSource();
                var accounts = await linkExecutionQueryFactory.Create(ExecutionProvider)
                    .Execute(Username, Password, cts);
                // If the view disappeared while the query was running, the result is dropped and
                // nothing is navigated.
                if (cts != null && cts.IsCancellationRequested) return;
                await this.Show<ChooseTradingAccountViewModel>(new NavParameter
                {
                    Accounts = accounts
                }, true);
            }
            catch (ExecutionConnectionTimeoutException e)
            {
                // The first catch whose type matches handles the error, so these specific cases
                // must stay above the general Exception catch.
                Crashes.TrackError(e,
                    new Dictionary<string, string>
                    {
                        {"Username", e.Username},
                        {"Uri", e.Uri}
                    });
                await DisplayAlert("Timeout",
                    "The server could not be reached. Please try again. If this issue persists, please contact support.",
                    Resources.AlertMessage_OK);
            }
            catch (InvalidPasswordTypeException e)
            {
                Crashes.TrackError(e,
                    new Dictionary<string, string>
                    {
                        {"Username", e.Username},
                        {"Uri", e.Uri}
                    });
                await DisplayAlert(Resources.InvalidPasswordTypeException_Title,
                    Resources.InvalidPasswordTypeException_Description,
                    Resources.AlertMessage_OK);
            }
            catch (ExecutionAccountDisabledException e)
            {
                Crashes.TrackError(e,
                    new Dictionary<string, string>
                    {
                        {"Username", e.Username},
                        {"Uri", e.Uri}
                    });
                await DisplayAlert("Account disabled",
                    "Your account is currently disabled and cannot be linked to this service. Please contact your broker.",
                    Resources.AlertMessage_OK);
            }
            catch (LoginFailedException e)
            {
                Crashes.TrackError(e,
                    new Dictionary<string, string>
                    {
                        {"Username", e.Username},
                        {"Uri", e.Uri}
                    });
                await DisplayAlert(Resources.LoginFailedException_Title,
                    Resources.LoginFailedException_Description,
                    Resources.AlertMessage_OK);
            }
            catch (Exception e)
            {
                // An error raised after cancellation is neither tracked nor shown, since the user
                // has already left the view.
                if (cts != null && cts.IsCancellationRequested) return;
                // The values come from the view model here, because a general exception carries no
                // Username or Uri.
                Crashes.TrackError(e,
                    new Dictionary<string, string>
                    {
                        {"Username", Username},
                        {"Uri", ExecutionProvider?.ExecutionProviderUrl},
                    });
                await DisplayAlert(Resources.UnobservedTaskException_Title,
                    Resources.UnobservedTaskException_Description,
                    Resources.AlertMessage_OK);
            }
            finally
            {
                // Runs on every path, including the early returns after cancellation, so the
                // button is always usable again.
                BottomButtonIsBusy = false;
                IsBusy = false;
            }
        }

        private async Task OnCreateAccountCommand()
        {
            // Does nothing if the sign-up URL is missing or not an absolute, well-formed URI.
            if (string.IsNullOrEmpty(signUpUrl) || !Uri.IsWellFormedUriString(signUpUrl, UriKind.Absolute)) return;
            await Browser.OpenAsync(signUpUrl);
        }

        private async Task OnContactCommand(string contact)
        {
            // The Uri constructor needs an absolute URI string; TryOpenAsync then hands it to
            // whatever app handles its scheme.
            await Launcher.TryOpenAsync(new Uri(contact));
        }

        private void SetDefaults()
        {
            // Replaces the first-provider default from Init with the stored provider; if no code
            // matches, the default from Init is kept.
            ExecutionProvider = ExecutionProviders?.FirstOrDefault(ep => ep.ExecutionProviderCode == executionSettings.GetExecutionProvider()) ?? ExecutionProvider;
            // Reads the username on a background scheduler and delivers it on the captured
            // synchronization context, so the Username setter and its PropertyChanged run on the
            // calling thread. The empty error handler discards read failures.
            usernameSubscription = GetExecutionUsername().ToObservable()
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(SynchronizationContext.Current)
            .Subscribe(username =>
            {
                // An empty stored value leaves whatever the user has already typed.
                if (string.IsNullOrEmpty(username)) return;
                //otherwise update it on the VM/view
                Username = username;
            }, _ =>
            {
            });
        }

        private async Task<string> GetExecutionUsername()
        {
            // ConfigureAwait(false) avoids returning to the UI context here; the ObserveOn in
            // SetDefaults handles the move back.
            return await executionSettings.GetExecutionAccountUsername().ConfigureAwait(false);
        }
    }
}
