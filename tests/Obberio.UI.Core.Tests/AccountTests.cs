using System.Linq;
using System.Threading.Tasks;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Views.Account;
using Obberio.UI.Core.Views.Account.Payment;
using Obberio.UI.Core.Views.Account.Settings;
using Xunit;

namespace Obberio.UI.Core.Tests
{
    /// <summary>
    /// The account screens of a signed-in user, against the backend stand-in.
    /// </summary>
    public sealed class AccountTests : IAsyncLifetime
    {
        private readonly ScreenHost host = new ScreenHost();

        public Task InitializeAsync() => Task.CompletedTask;

        public async Task DisposeAsync() => await host.DisposeAsync();

        [Fact]
        public async Task NotificationSettings_AChangedSettingIsKeptAfterARestart()
        {
            await host.LogIn("Eve", "7700900301");
            var settings = await ShowNotificationSettings();
            Assert.False(settings.GroupMessages);
            Assert.False(settings.HasModelChanged);

            await host.OnMain(() => settings.GroupMessages = true);
            Assert.True(settings.HasModelChanged);
            await host.OnMain(() => settings.SaveCommand.Execute(null));
            await host.Until(() => !settings.HasModelChanged);

            await host.Start();
            await host.UntilShown<Views.MainView>();
            settings = await ShowNotificationSettings();
            Assert.True(settings.GroupMessages);
            Assert.False(settings.Comments);
        }

        [Fact]
        public async Task EditProfile_AnEmptyFirstNameIsRefusedAndTheSavedNameIsShownAfterwards()
        {
            await host.LogIn("Fay", "7700900302");
            var profile = await ShowEditProfile();
            Assert.Equal("Fay", profile.FirstName);

            await host.OnMain(() =>
            {
                profile.FirstName = "";
                profile.BottomButtonCommand.Execute(null);
            });
            await host.Until(() => host.Alerts.Contains(Resources.EditProfileView_UpdateError_Title));
            Assert.IsType<EditProfileView>(host.Current);

            await host.OnMain(() =>
            {
                profile.FirstName = "Faye";
                profile.Bio = "Swing trader";
                profile.BottomButtonCommand.Execute(null);
            });
            await host.UntilShown<Views.MainView>();

            profile = await ShowEditProfile();
            await host.Until(() => profile.FirstName == "Faye");
            Assert.Equal("Swing trader", profile.Bio);
            Assert.Equal("Faye Test", profile.FullName);
        }

        [Fact]
        public async Task Payment_ACardPaymentIsAnsweredUnpaidAndNoCardIsKept()
        {
            await host.LogIn("Gus", "7700900303");
            await host.OnMain(() => host.Resolve<INavigationService>().Show<SubscriptionsViewModel>());
            await host.UntilShown<SubscriptionsView>();
            await host.OnMain(() => host.Screen<SubscriptionsViewModel>().PaymentDetailsCommand.Execute(null));
            await host.UntilShown<BillingAddressView>();

            var address = host.Screen<BillingAddressViewModel>();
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
                card.ExpiryYear = card.Years.Last();
                card.BottomButtonCommand.Execute(null);
            });

            await host.Until(() => host.AlertMessages.Contains(Resources.ResourceManager.GetString("CardDetailsView_card_declined")));
            Assert.IsType<CardDetailsView>(host.Current);
            Assert.Empty(host.Store.Locked(() => host.Store.PaymentDetails));
        }

        private async Task<EditProfileViewModel> ShowEditProfile()
        {
            await host.OnMain(() => host.Resolve<INavigationService>().Show<EditProfileViewModel>());
            await host.UntilShown<EditProfileView>();
            var profile = host.Screen<EditProfileViewModel>();
            await host.Until(() => !string.IsNullOrEmpty(profile.FirstName));
            return profile;
        }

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
