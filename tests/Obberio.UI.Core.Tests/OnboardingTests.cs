/*
 * Drives sign-up, login, broker linking and logout through the app's own screens, using a
 * ScreenHost whose App is started from the welcome screen. Each test enters values into view
 * models and executes their commands on the host's main thread, then waits with Until or
 * UntilShown for the next view or for an alert title. SMS codes are read from the server's Store
 * through CodeFor, and results are checked against the Store, the settings service and the types
 * the container resolves. AppConfig.Settings is static and is changed by one test, so DisposeAsync
 * resets it after every test.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Obberio.Domain;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.UI.Core.Bootstrapper;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Views;
using Obberio.UI.Core.Views.OnBoarding;
using Obberio.UI.Core.Views.OnBoarding.Broker;
using Xunit;

namespace Obberio.UI.Core.Tests
{
    /// <summary>
    /// Sign-up, login, broker link and logout, from the welcome screen, against the backend
    /// stand-in and the in-process brokers.
    /// </summary>
    public sealed class OnboardingTests : IAsyncLifetime
    {
        private readonly ScreenHost host = new ScreenHost();

        public Task InitializeAsync() => Task.CompletedTask;

        /// <summary>
        /// IsAssignExecutionAccount is static app configuration that the broker test turns off. It
        /// is reset here so the next test starts with an assigned account.
        /// </summary>
        public async Task DisposeAsync()
        {
            AppConfig.Settings.IsAssignExecutionAccount = true;
            await host.DisposeAsync();
        }

        [Fact]
        public async Task SignUp_CreatesTheAccountAndOpensTheMainPageOnTheAssignedDemoAccount()
        {
            // With the default configuration, sign-up ends on the main page with an MT4 demo
            // account already assigned in the settings.
            await SignUpThroughScreens("Ann", "7700900201");

            await host.UntilShown<MainView>();
            var settings = host.Resolve<ISettingsService>();
            Assert.Equal("Ann", host.Store.Locked(() => host.Store.Users[settings.GetCurrentUserId()]["FirstName"].ToString()));
            Assert.Equal("50001", await settings.GetExecutionAccountUsername());
            Assert.Equal("MT4", settings.GetExecutionVendor());
        }

        [Fact]
        public async Task LogIn_AWrongCodeIsRefusedAndTheTextedCodeOpensTheMainPage()
        {
            await host.Register("Bob", "+447700900202");
            // Register only creates the user on the server; Start opens the App on the welcome
            // screen.
            await host.Start();

            await RequestLoginCode("7700900202");
            var verify = host.Screen<LoginVerifyCodeViewModel>();
            var code = host.CodeFor("+447700900202");
            await host.OnMain(() =>
            {
                // Picks whichever of the two six-digit codes differs from the real one, so the
                // first attempt is always wrong.
                verify.VerificationCode = code == "000000" ? "111111" : "000000";
                verify.VerifyCommand.Execute(null);
            });
            await host.Until(() => host.Alerts.Contains(Resources.EnterVerificationCodeView_InvalidCodeTitle));
            // After the wrong code the verify screen stays on top and no user id is saved.
            Assert.IsType<LoginVerifyCodeView>(host.Current);
            Assert.Null(host.Resolve<ISettingsService>().GetCurrentUserId());

            await host.OnMain(() =>
            {
                verify.VerificationCode = code;
                verify.VerifyCommand.Execute(null);
            });

            await host.UntilShown<MainView>();
            Assert.Equal(host.Store.Locked(() => host.Store.FindUser("+447700900202")["Id"].ToString()),
                host.Resolve<ISettingsService>().GetCurrentUserId());
            // Once the right code is entered, the logged-in user query returns the registered
            // first name.
            Assert.Equal("Bob", host.Resolve<ILoggedInUserQuery>().Get().FirstName);
        }

        [Fact]
        public async Task LinkBroker_AWrongPasswordIsRefusedAndTheRightOneListsTheTradingAccount()
        {
            // Turning off the assigned account makes sign-up continue to the broker screen instead
            // of the main page.
            AppConfig.Settings.IsAssignExecutionAccount = false;
            await SignUpThroughScreens("Cy", "7700900203");
            await host.UntilShown<BrokerView>();
            var brokers = host.Screen<BrokerViewModel>();
            // Brokers is null until its load finishes, hence the null-conditional check.
            await host.Until(() => brokers.Brokers?.Any() == true);
            await host.OnMain(() =>
            {
                brokers.SelectedBroker = brokers.Brokers.First();
                brokers.OnBrokerSelectedCommand.Execute(null);
            });
            await host.UntilShown<BrokerLoginView>();

            var login = host.Screen<BrokerLoginViewModel>();
            // The first broker's login screen is expected to use the MT4 vendor.
            Assert.Equal("MT4", login.ExecutionProvider.ExecutionProviderVendor);
            await host.OnMain(() =>
            {
                login.LinkedType = AccountLinkedType.Copier;
                login.Username = "50001";
                login.Password = "wrong";
                login.BottomButtonCommand.Execute(null);
            });
            // A wrong password raises the login-failed alert and leaves the login screen on top.
            await host.Until(() => host.Alerts.Contains(Resources.LoginFailedException_Title));
            Assert.IsType<BrokerLoginView>(host.Current);

            await host.OnMain(() =>
            {
                login.Password = "demo123";
                login.BottomButtonCommand.Execute(null);
            });

            await host.UntilShown<ChooseTradingAccountView>();
            // The right credentials list exactly one trading account, the one whose id is the
            // username.
            var account = Assert.Single(host.Screen<ChooseTradingAccountViewModel>().TradingAccounts);
            Assert.Equal("50001", account.AccountId);
        }

        [Fact]
        public async Task LinkBroker_TheChosenAccountIsLinkedForTheSignedInUser()
        {
            await host.LogIn("Ed", "7700900205");
            var settings = host.Resolve<ISettingsService>();
            var userId = settings.GetCurrentUserId();
            // The MT5 login as the broker login screen hands it on.
            var broker = await host.Resolve<IBrokerQuery>().Get("OBBERIO");
            var provider = broker.ExecutionProviders.First(p => p.ExecutionProviderVendor == "MT5");
            var account = (await host.Resolve<ILinkableExecutionAccountsQueryFactory>().Create(provider)
                .Execute("60001", "demo123", CancellationToken.None)).First();
            // The screen is opened as a modal, which ScreenHost.Current looks through.
            await host.OnMain(() => host.Resolve<INavigationService>().ShowModal<ChooseTradingAccountViewModel>(
                new ChooseTradingAccountViewModel.NavParameter { ExecutionAccount = account }));
            await host.UntilShown<ChooseTradingAccountView>();
            await host.OnMain(() => host.Screen<ChooseTradingAccountViewModel>().BottomButtonCommand.Execute(null));

            // The main page and the vendor change are awaited together, because linking finishes
            // asynchronously.
            await host.Until(() => host.Current is MainView && settings.GetExecutionVendor() == "MT5");
            Assert.Equal(userId, settings.GetCurrentUserId());
            Assert.Equal("60001", await settings.GetExecutionAccountUsername());
            // After linking, the category query resolves to an MT5 implementation, showing that
            // the container's registrations follow the linked vendor.
            Assert.StartsWith("Obberio.Execution.MT5", host.Resolve<ICategoryQuery>().GetType().Namespace);
        }

        [Fact]
        public async Task LogOut_EndsTheSessionAndReturnsToTheWelcomeScreen()
        {
            await host.LogIn("Dee", "7700900204");
            // The token is read before logout so the test can later show that the server no longer
            // accepts it.
            var token = await host.Resolve<Obberio.Infrastructure.IAuthSettings>().GetAccessToken();

            await host.OnMain(() => host.Resolve<ILogoutCommand>().Execute());

            await host.UntilShown<WelcomeView>();
            Assert.Null(host.Resolve<ISettingsService>().GetCurrentUserId());
            using var http = new HttpClient { BaseAddress = new Uri(AppConfig.Settings.ApiUrl) };
            http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            // A request carrying the old token is answered 401, so logout ended the session on the
            // server, not just in the app.
            Assert.Equal(HttpStatusCode.Unauthorized, (await http.GetAsync("api/users")).StatusCode);
        }

        private async Task RequestLoginCode(string mobile)
        {
            var welcome = host.Screen<WelcomeViewModel>();
            await host.OnMain(() =>
            {
                // The GB country entry is selected so that the number entered here becomes the +44
                // number that was registered.
                welcome.PhoneNumber.SelectedCountry = welcome.PhoneNumber.Countries.First(c => c.IsoCode == "GB");
                welcome.PhoneNumber.MobileNumber = mobile;
                welcome.LoginCommand.Execute(null);
            });
            await host.UntilShown<LoginVerifyCodeView>();
        }

        /// <summary>
        /// Welcome, terms, the account form, then the texted code on the verification screen.
        /// </summary>
        private async Task SignUpThroughScreens(string firstName, string mobile)
        {
            await host.Start();
            await host.OnMain(() => host.Screen<WelcomeViewModel>().SignUpCommand.Execute(null));
            await host.UntilShown<TermsAndConditionView>();
            await host.OnMain(() => host.Screen<TermsAndConditionViewModel>().AgreeAndContinueCommand.Execute(null));
            await host.UntilShown<CreateAccountView>();

            var form = host.Screen<CreateAccountViewModel>();
            await host.OnMain(() =>
            {
                form.Title = form.Titles.First();
                form.FirstName = firstName;
                form.Surname = "Test";
                form.Email = firstName.ToLowerInvariant() + "@example.com";
                form.DateOfBirth = new DateTime(1990, 5, 17);
                form.PhoneNumber.SelectedCountry = form.PhoneNumber.Countries.First(c => c.IsoCode == "GB");
                form.PhoneNumber.MobileNumber = mobile;
                form.BottomButtonCommand.Execute(null);
            });
            await host.UntilShown<SignUpVerifyCodeView>();

            var verify = host.Screen<SignUpVerifyCodeViewModel>();
            // Waits until the server has a code for the number and the verify screen is no longer
            // busy before entering it.
            await host.Until(() => host.CodeFor("+44" + mobile) != null && !verify.IsBusy);
            await host.OnMain(() =>
            {
                verify.VerificationCode = host.CodeFor("+44" + mobile);
                verify.VerifyCommand.Execute(null);
            });
        }
    }
}
