using System.Linq;
using AndroidStandIn;
using Obberio.UI.Core.Views;
using Xunit;

namespace Obberio.UI.Droid.Tests
{
    [Collection(DeviceCollection.Name)]
    public class StartTests
    {
        public StartTests(AppOnDevice device) { }

        [Fact]
        public void LauncherStartsSplashWhichHandsOverToMainActivityShowingTheFirstPage()
        {
            AppOnDevice.Settle();

            Assert.Equal("MainActivity", AndroidDevice.TopActivity.GetType().Name);
            Assert.IsType<WelcomeView>(Display.CurrentPage);
            Assert.Contains(AndroidDevice.Notifications.Channels, c => c.Id == Obberio.UI.Core.Resx.Resources.NotificationChannelPrimary_Id);
        }
    }
}
