using System;
using System.Linq;
using System.Net.Http;
using System.Reactive.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Obberio.Api.Tests;
using Obberio.Domain;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Bootstrapper;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Services;
using Unity;
using Xunit;

namespace Obberio.UI.Core.Tests
{
    /// <summary>
    /// Discover, profiles, follows and auto copy through the queries and commands the app's container
    /// registers, signed in as one user against the backend stand-in.
    /// </summary>
    public sealed class DiscoverProfileTests : IAsyncLifetime
    {
        private readonly ApiServer server = new ApiServer();
        private readonly IUnityContainer container = new UnityContainer();
        private ApiServer.User alice;
        private ApiServer.User bob;

        public async Task InitializeAsync()
        {
            HeadlessPlatform.Install();
            alice = await server.SignUp("Alice", "+447700900101");
            bob = await server.SignUp("Bobby", "+447700900102");
            CoreBootstrapper.Bootstrap(container);
            container.RegisterInstance<IObberioHttpClientFactory>(alice.Http);
            container.Resolve<ISettingsService>().SetCurrentUserId(alice.Id);
        }

        public async Task DisposeAsync() => await server.DisposeAsync();

        private T Resolve<T>() => container.Resolve<T>();

        [Fact]
        public async Task Search_FindsUserByName()
        {
            var results = (await Resolve<IDiscoverSearchQuery>().Get("bobb")).ToList();

            var user = Assert.IsType<UserDiscoverItemModel>(Assert.Single(results));
            Assert.Equal(bob.Id, user.Id);
            Assert.Equal("Bobby", user.FirstName);
        }

        [Fact]
        public async Task Profile_ShowsUserAndStats()
        {
            server.Store.Locked(() =>
            {
                foreach (var (pnl, day) in new[] { (50m, 3), (-20m, 2), (10m, 1) })
                {
                    server.Store.Events.Add(new JsonObject
                    {
                        ["UserId"] = bob.Id, ["EventTimeUtc"] = DateTime.UtcNow.AddDays(-day),
                        ["Trade"] = new JsonObject { ["RealisedPnL"] = pnl, ["MarketId"] = "EURUSD", ["MarketName"] = "EUR/USD" }
                    });
                }
            });

            var profile = await Resolve<IProfileQuery>().Get(bob.Id).LastAsync();
            var drawdown = await Resolve<IDrawdownQuery>().GetByUserId(bob.Id).LastAsync();
            var history = (await Resolve<IAccountReturnHistoryQuery>().GetByUserId(bob.Id).LastAsync()).ToList();
            var markets = (await Resolve<IMarketsTradedHistoryQuery>().GetByUserId(bob.Id).LastAsync()).ToList();

            Assert.Equal("Bobby", profile.FirstName);
            Assert.False(profile.IsCurrentUserFollowing);
            Assert.Equal(20m, drawdown.MaxDrawdown);
            Assert.Equal(new[] { 50m, 30m, 40m }, history.Select(h => h.AccountReturn));
            Assert.Equal(3, Assert.Single(markets).Count);
        }

        [Fact]
        public async Task Follow_ThenUnfollow_UpdatesProfileAndFollowList()
        {
            var follow = Resolve<IFollowUnfollowUserCommand>();

            await follow.Execute(bob.Id, true);
            var profile = await Resolve<IProfileQuery>().Get(bob.Id).LastAsync();
            var following = await Resolve<IFollowsQuery>().GetFollowing(alice.Id).LastAsync();
            Assert.True(profile.IsCurrentUserFollowing);
            Assert.Equal(1, profile.FollowerCount);
            Assert.Equal(bob.Id, Assert.Single(following).UserId);

            await follow.Execute(bob.Id, false);
            profile = await Resolve<IProfileQuery>().Get(bob.Id).LastAsync();
            Assert.False(profile.IsCurrentUserFollowing);
        }

        [Fact]
        public async Task Follow_Self_IsNotAllowed()
        {
            await Assert.ThrowsAsync<NotAllowedToFollowException>(() => Resolve<IFollowUnfollowUserCommand>().Execute(alice.Id, true));
        }

        [Fact]
        public async Task AutoCopy_SetUpThenUpdate_AndAnEmptyProviderIsRefused()
        {
            var model = new AutoCopyModel
            {
                SignalProviderUserId = bob.Id, TradeSizeType = AutoCopyTradeSizeType.Fixed, TradeSizeValue = 1m,
                AccountMaxDrawdown = 0.2m, IsAccountEnabled = true, IsSignalEnabled = true
            };

            await Assert.ThrowsAsync<HttpRequestException>(() => Resolve<ICreateAutoCopyCommand>().Execute(new AutoCopyModel { TradeSizeValue = 1m }));

            await Resolve<ICreateAutoCopyCommand>().Execute(model);
            model.TradeSizeValue = 2.5m;
            await Resolve<IUpdateAutoCopyCommand>().Execute(model);

            var saved = await Resolve<IAutoCopyQuery>().Get(alice.Id, bob.Id).LastAsync();
            Assert.Equal(2.5m, saved.TradeSizeValue);
            Assert.Equal(AutoCopyTradeSizeType.Fixed, saved.TradeSizeType);
        }
    }
}
