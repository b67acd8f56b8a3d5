using System.Threading.Tasks;
using Obberio.UI.Core.Views;
using Obberio.UI.Core.Views.Account;
using Obberio.UI.Core.Views.Activity;
using Obberio.UI.Core.Views.Discover;
using Obberio.UI.Core.Views.Positions;
using Obberio.UI.Core.Views.Trade.List;
using Xunit;

namespace Obberio.UI.Core.Tests
{
    /// <summary>
    /// The main page and its tabs as a signed-in user reaches them, against the backend stand-in.
    /// </summary>
    public sealed class MainTabsTests : IAsyncLifetime
    {
        private readonly ScreenHost host = new ScreenHost();

        public Task InitializeAsync() => Task.CompletedTask;

        public async Task DisposeAsync() => await host.DisposeAsync();

        [Fact]
        public async Task MainPage_HasItsFiveTabs()
        {
            await host.LogIn("Mia", "7700900401");

            var main = (MainView)host.Current;
            Assert.Collection(((MainViewModel)main.BindingContext).Pages,
                p => Assert.IsType<DiscoverViewModel>(p),
                p => Assert.IsType<ActivityViewModel>(p),
                p => Assert.IsType<CategoryListViewModel>(p),
                p => Assert.IsType<PositionsViewModel>(p),
                p => Assert.IsType<AccountProfileViewModel>(p));
            Assert.Equal(5, main.Children.Count);
        }
    }
}
