using System.Linq;
using System.Threading.Tasks;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Views;
using Obberio.UI.Core.Views.OnBoarding.Broker;
using Xunit;

namespace Obberio.UI.Core.Tests
{
    /// <summary>
    /// Unlinking the trading account, as account information does once confirmed, and the way to the
    /// broker link screen that the profile then offers.
    /// </summary>
    public sealed class BrokerLinkTests : IAsyncLifetime
    {
        private readonly ScreenHost host = new ScreenHost();

        public Task InitializeAsync() => Task.CompletedTask;

        // IAsyncLifetime, not IAsyncDisposable, which xunit 2 does not call: an undisposed host's
        // alert subscriber would answer later tests' alerts first, with cancel.
        public async Task DisposeAsync() => await host.DisposeAsync();

        [Fact]
        public async Task Unlink_LeavesTheMainPageWithoutTheTradeTabsAndTheProfileOpensTheBrokerLink()
        {
            await host.LogIn("Una", "7700900320");
            await host.OnMain(() => host.Resolve<IUnlinkExecutionAccountCommand>().Execute());

            // The main page again, without the tabs that take the account: discover and account.
            await host.Until(() => host.Current is MainView && host.Screen<MainViewModel>().Pages.Count == 2);
            var main = host.Screen<MainViewModel>();
            await host.OnMain(() => host.Resolve<NavigateToExecutionLinkCommand>().Execute(main.Pages[0]));
            await host.UntilShown<BrokerView>();
            var broker = host.Screen<BrokerViewModel>();
            await host.Until(() => broker.Brokers?.Any() == true && !broker.IsBusy);
        }

        [Fact]
        public async Task BrokerLogin_SelectsTheStoredExecutionProvider()
        {
            await host.LogIn("Vic", "7700944011");
            var stored = host.Resolve<Obberio.Domain.ISettingsService>().GetExecutionProvider();
            var broker = await host.Resolve<Obberio.UI.Core.Queries.IBrokerQuery>().Get("OBBERIO");
            var login = host.Resolve<BrokerLoginViewModel>();
            await host.OnMain(() => login.Init(broker));

            Assert.Equal(stored, login.ExecutionProvider?.ExecutionProviderCode);
        }
    }
}
