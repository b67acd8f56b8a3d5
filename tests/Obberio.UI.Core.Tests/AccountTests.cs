using System.Threading.Tasks;
using Obberio.UI.Core.Services;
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
