/*
 * Drives the account screens of a signed-in user end to end through a shared screen host and
 * checks the results both on screen and in the host's server-side store. Each test signs in with
 * its own number. It opens a screen through the navigation service or a command, then waits for it
 * to be shown. It changes view-model properties and runs commands inside host.OnMain, then polls
 * with host.Until. Several tests restart the app with host.Start to show that a saved value is
 * read back. The three private helpers open a screen and return its view model only once its data
 * has loaded.
 */
using System.Linq;
using System.Threading.Tasks;
using Obberio.Domain;
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure;
using Obberio.UI.Core.Controls;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Views.Account;
using Obberio.UI.Core.Views.Account.Payment;
using Obberio.UI.Core.Views.Account.Settings;
using Xamarin.Forms;
using Xunit;

namespace Obberio.UI.Core.Tests
{
    /// <summary>
    /// The account screens of a signed-in user, against the backend stand-in.
    /// </summary>
    public sealed class AccountTests : IAsyncLifetime
    {
        /// <summary>
        /// xunit builds a new class instance for each test, so each test gets its own host;
        /// DisposeAsync releases it when the test ends.
        /// </summary>
        private readonly ScreenHost host = new ScreenHost();

        /// <summary>
        /// Nothing to prepare, because the host is already built by the field initializer.
        /// </summary>
        public Task InitializeAsync() => Task.CompletedTask;

        public async Task DisposeAsync() => await host.DisposeAsync();

        [Fact]
        public async Task NotificationSettings_AChangedSettingIsKeptAfterARestart()
        {
            // Each test signs in with a different number, so users and settings from other tests
            // do not affect it.
            await host.LogIn("Eve", "7700900301");
            var settings = await ShowNotificationSettings();
            // A newly signed-in user starts with group messages off and no unsaved change.
            Assert.False(settings.GroupMessages);
            Assert.False(settings.HasModelChanged);

            // Changing one setting marks the model as changed, which is the state the save command
            // acts on.
            await host.OnMain(() => settings.GroupMessages = true);
            Assert.True(settings.HasModelChanged);
            await host.OnMain(() => settings.SaveCommand.Execute(null));
            // The save runs asynchronously, and HasModelChanged going back to false is the sign
            // that it has finished.
            await host.Until(() => !settings.HasModelChanged);

            // Restarts the app, so the value below must come from the saved settings rather than
            // the view model still in memory.
            await host.Start();
            await host.UntilShown<Views.MainView>();
            settings = await ShowNotificationSettings();
            Assert.True(settings.GroupMessages);
            // Only the changed setting is turned on; the comments setting keeps its default of
            // false.
            Assert.False(settings.Comments);
        }

        [Fact]
        public async Task EditProfile_AnEmptyFirstNameIsRefusedAndTheSavedNameIsShownAfterwards()
        {
            await host.LogIn("Fay", "7700900302");
            // The helper returns once a first name has loaded, and here that is the name the user
            // signed in with.
            var profile = await ShowEditProfile();
            Assert.Equal("Fay", profile.FirstName);

            await host.OnMain(() =>
            {
                // An empty first name must be refused: the error alert appears and the edit screen
                // stays open.
                profile.FirstName = "";
                profile.BottomButtonCommand.Execute(null);
            });
            await host.Until(() => host.Alerts.Contains(Resources.EditProfileView_UpdateError_Title));
            Assert.IsType<EditProfileView>(host.Current);

            await host.OnMain(() =>
            {
                profile.FirstName = "Faye";
                profile.Bio = "Swing trader";
                profile.DisplayName = "Fay T";
                profile.BottomButtonCommand.Execute(null);
            });
            // A valid save closes the edit screen and returns to the main page.
            await host.UntilShown<Views.MainView>();

            // The helper may return while the fields still show the old loaded name, so the test
            // waits again for each saved value.
            profile = await ShowEditProfile();
            await host.Until(() => profile.FirstName == "Faye");
            await host.Until(() => profile.DisplayName == "Fay T");
            Assert.Equal("Swing trader", profile.Bio);
            // The full name is expected to join the new first name with the existing last name,
            // giving "Faye Test".
            Assert.Equal("Faye Test", profile.FullName);
        }

        [Fact]
        public async Task Payment_ACardPaymentIsAnsweredUnpaidAndNoCardIsKept()
        {
            await host.LogIn("Gus", "7700900303");
            await host.OnMain(() => host.Resolve<INavigationService>().Show<SubscriptionsViewModel>());
            await host.UntilShown<SubscriptionsView>();
            // The payment flow goes subscriptions → billing address → card details, and each step
            // waits for its view before it fills that view's fields.
            await host.OnMain(() => host.Screen<SubscriptionsViewModel>().PaymentDetailsCommand.Execute(null));
            await host.UntilShown<BillingAddressView>();

            var address = host.Screen<BillingAddressViewModel>();
            // The country is given by the name the lookup service holds for ISO code GB, so the
            // value matches that service's list exactly.
            var country = host.Resolve<ICountryLookupService>().GetAllCountries().First(c => c.IsoCode == "GB").Name;
            await host.OnMain(() =>
            {
                address.Address1 = "1 Market Street";
                address.City = "London";
                address.Postcode = "EC1A 1AA";
                address.Country = country;
                address.BottomButtonCommand.Execute(null);
            });
            await host.UntilShown<CardDetailsView>();

            var card = host.Screen<CardDetailsViewModel>();
            await host.OnMain(() =>
            {
                card.Name = "Gus Test";
                card.CardNumber = "4242 4242 4242 4242";
                card.Cvv = "123";
                card.ExpiryMonth = "12";
                // Takes the last year the card screen offers.
                card.ExpiryYear = card.Years.Last();
                card.BottomButtonCommand.Execute(null);
            });

            // The decline message is looked up by its resource key at run time and compared with
            // the alert messages the host collected.
            await host.Until(() => host.AlertMessages.Contains(Resources.ResourceManager.GetString("CardDetailsView_card_declined")));
            // After the decline the card screen stays open, and no payment details are stored on
            // the server.
            Assert.IsType<CardDetailsView>(host.Current);
            Assert.Empty(host.Store.Locked(() => host.Store.PaymentDetails));
        }

        [Fact]
        public async Task AccountTab_OpensTheAccountScreensAndLogsOutOnlyOnceConfirmed()
        {
            await host.LogIn("Lee", "7700900308");
            var main = (Views.MainView)host.Current;
            // The account tab's view model is the last page of the main view model, and its view
            // is the main view's last child.
            var account = (AccountProfileViewModel)host.Screen<Views.MainViewModel>().Pages.Last();
            Assert.IsType<AccountProfileView>(main.Children.Last());

            await host.OnMain(() => account.SettingsCommand.Execute(null));
            await host.UntilShown<SettingsView>();
            // Each account screen is closed through the navigation service, and the test waits to
            // be back on the main page before it opens the next one.
            await host.OnMain(() => host.Resolve<INavigationService>().Close());
            await host.UntilShown<Views.MainView>();
            await host.OnMain(() => account.LegalsCommand.Execute(null));
            await host.UntilShown<LegalsView>();
            await host.OnMain(() => host.Resolve<INavigationService>().Close());
            await host.UntilShown<Views.MainView>();

            // The confirmation is answered with its cancel button: the user stays signed in.
            await host.OnMain(() => account.LogoutCommand.Execute(null));
            // Waiting for IsBusy to clear as well ensures the logout command has finished handling
            // the cancelled dialog before the checks run.
            await host.Until(() => host.Alerts.Contains(Resources.AccountProfileView_LogoutDialog_Title) && !account.IsBusy);
            Assert.IsType<Views.MainView>(host.Current);
            // A non-empty current user id in the settings shows that the user is still signed in.
            Assert.False(string.IsNullOrEmpty(host.Resolve<ISettingsService>().GetCurrentUserId()));
        }

        /// <summary>
        /// The settings' delete account (006's settings page offers it) deletes the user's profile on the server.
        /// </summary>
        [Fact]
        public async Task Settings_DeleteAccountDeletesTheProfile()
        {
            await host.LogIn("Ida", "7700900233");
            await host.OnMain(() => host.Resolve<INavigationService>().Show<SettingsViewModel>());
            await host.UntilShown<SettingsView>();
            await host.OnMain(() => host.Screen<SettingsViewModel>().DeleteAccountCommand.Execute(null));
            // The user signed in as "7700900233" but is stored under "+447700900233"; the lookup
            // returning null shows that the profile was deleted.
            await host.Until(() => host.Store.Locked(() => host.Store.FindUser("+447700900233")) == null);
        }

        [Fact]
        public async Task Settings_AccountInformationListsTheLinkedTradingAccount()
        {
            await host.LogIn("Hal", "7700900304");
            // The MT4 demo account linked, as linking leaves the settings; the app starts on it.
            var stored = host.Resolve<ISettingsService>();
            // These settings are written directly before the restart below, so the app connects to
            // this account when it starts.
            stored.SetExecutionProvider("MT4Demo");
            stored.SetExecutionVendor("MT4");
            stored.SetExecutionUrl("127.0.0.1:443");
            stored.SetExecutionAccountMode(ExecutionAccountMode.Demo);
            await stored.SetExecutionAccountUsername("50001");
            await stored.SetExecutionAccountPassword("demo123");
            await host.Start();
            await host.UntilShown<Views.MainView>();
            await host.OnMain(() => host.Resolve<INavigationService>().Show<SettingsViewModel>());
            await host.UntilShown<SettingsView>();
            var settings = host.Screen<SettingsViewModel>();
            // The account information command is used only after the settings screen reports the
            // account as connected.
            await host.Until(() => settings.IsExecutionAccountConnected);

            await host.OnMain(() => settings.AccountInformationCommand.Execute(null));
            await host.UntilShown<AccountInformationView>();
            var information = host.Screen<AccountInformationViewModel>();
            // Rows stays null until loaded, hence the null-conditional; the four values are
            // checked in order.
            await host.Until(() => information.Rows?.Count == 4);
            Assert.True(information.IsConnected);
            Assert.Equal(new[] { "50001", "MT4", Resources.AccountInformationView_Status_Demo, "100:1" }, information.Rows.Select(r => r.Value));

            // The rows are shown one under another, each followed by its separator.
            var repeater = ((StackLayout)((ScrollView)((ContentPage)host.Current).Content).Content).Children.OfType<Repeater>().Single();
            // With each row followed by a separator, four rows make eight children: row n sits at
            // index 2(n−1), so the fourth row is at index 6 and its value is the grid's second
            // child.
            await host.Until(() => repeater.Children.Count == 8);
            Assert.Equal("100:1", ((Label)((Grid)repeater.Children[6]).Children[1]).Text);
        }

        [Fact]
        public async Task Fee_APerformanceFeeIsSavedOnTheProfileAndShownAgain()
        {
            await host.LogIn("Ivy", "7700900305");
            var fee = await ShowFee();
            await host.OnMain(() =>
            {
                // The fee type and amount are set together and then sent with the update command.
                fee.FeeType = Domain.Enums.FeeType.Performance;
                fee.PerformanceFee = 20m;
                fee.UpdateCommand.Execute(null);
            });
            // The update has finished once the view model is no longer busy and has no pending
            // changes.
            await host.Until(() => !fee.IsBusy && !fee.HasChanges);
            var user = host.Store.Locked(() => host.Store.FindUser("+447700900305"));
            // The screen's 20 is stored on the profile as a fraction: 20 / 100 = 0.2.
            Assert.Equal(0.2m, host.Store.Locked(() => user["Fee"].GetValue<decimal>()));

            fee = await ShowFee();
            // On reopening, the stored 0.2 is shown as 20 again, with the performance fee type
            // selected.
            await host.Until(() => fee.PerformanceFee == 20m);
            Assert.Equal(Domain.Enums.FeeType.Performance, fee.FeeType);
        }

        [Fact]
        public async Task RiskProfiling_AnUnsuitableScoreIsRefusedAndAnsweredFormIsSubmitted()
        {
            await host.LogIn("Jo", "7700900306");
            await host.OnMain(() => host.Resolve<INavigationService>().Show<RiskProfilingViewModel>());
            await host.UntilShown<RiskProfilingView>();
            var risk = host.Screen<RiskProfilingViewModel>();
            // The user record is fetched once, and its fields are read again later under the
            // store's lock to see the submitted values.
            var user = host.Store.Locked(() => host.Store.FindUser("+447700900306"));

            await host.OnMain(() =>
            {
                foreach (var question in risk.Questions)
                    question.SelectedOption = question.Options.OrderBy(o => o.Weight).First();
                risk.UpdateCommand.Execute(null);
            });
            await host.Until(() => host.Alerts.Contains("Unsuitable"));
            Assert.IsType<RiskProfilingView>(host.Current);

            await host.OnMain(() =>
            {
                foreach (var question in risk.Questions)
                    question.SelectedOption = question.Options.OrderBy(o => o.Weight).Last();
                risk.UpdateCommand.Execute(null);
            });
            await host.Until(() => !(host.Current is RiskProfilingView));
            Assert.True(host.Store.Locked(() => user["IsSuitable"].GetValue<bool>()));
            Assert.Equal(risk.Questions.Count, host.Store.Locked(() => user["RiskProfileForm"].AsArray().Count));
            // The accepted answers also set the user's local risk profile to High.
            Assert.Equal(RiskProfile.High, host.Resolve<IUserSettings>().GetRiskProfile());
        }

        [Fact]
        public async Task PushToken_TheDevicesTokenIsRegisteredWithTheSignedInProfile()
        {
            await host.LogIn("Kim", "7700900307");
            // Push registrations are keyed by the profile id, as text.
            var profileId = host.Resolve<IUserSettings>().GetProfileId().ToString();

            // The platform reports a new token once the main page is up.
            host.Resolve<Infrastructure.Services.IMessageService>().Send(new UI.Messages.PushNotificationTokenChangedMessage("0A1B2C"));
            // The registration happens asynchronously after the message is sent, so the test waits
            // for the key before reading the token and platform.
            await host.Until(() => host.Store.Locked(() => host.Store.PushRegistrations.ContainsKey(profileId)));
            Assert.Equal("0A1B2C", host.Store.Locked(() => host.Store.PushRegistrations[profileId]["Token"].ToString()));
            Assert.Equal(Device.Android, host.Store.Locked(() => host.Store.PushRegistrations[profileId]["Platform"].ToString()));
        }

        /// <summary>
        /// Opens the fee screen and returns its view model.
        /// </summary>
        private async Task<FeeViewModel> ShowFee()
        {
            await host.OnMain(() => host.Resolve<INavigationService>().Show<FeeViewModel>());
            await host.UntilShown<FeeView>();
            return host.Screen<FeeViewModel>();
        }

        /// <summary>
        /// Returns once any first name is present, which may still be the value loaded before the
        /// latest save.
        /// </summary>
        private async Task<EditProfileViewModel> ShowEditProfile()
        {
            await host.OnMain(() => host.Resolve<INavigationService>().Show<EditProfileViewModel>());
            await host.UntilShown<EditProfileView>();
            var profile = host.Screen<EditProfileViewModel>();
            await host.Until(() => !string.IsNullOrEmpty(profile.FirstName));
            return profile;
        }

        /// <summary>
        /// Returns once loading is over, so the setting values read afterwards come from the server
        /// and not the defaults.
        /// </summary>
        private async Task<NotificationSettingsViewModel> ShowNotificationSettings()
        {
            await host.OnMain(() => host.Resolve<INavigationService>().Show<NotificationSettingsViewModel>());
            await host.UntilShown<NotificationSettingsView>();
            var settings = host.Screen<NotificationSettingsViewModel>();
            await host.Until(() => !settings.IsLoading);
            return settings;
        }
    }
}
