/*
 * Seeds trade events directly into the server's store, wires a Unity container with the app's core
 * registrations over Ann's cache, links the MT4 demo account and starts its execution manager,
 * then reads the feed refresh list. Ann follows Bob only, so Cat's trade must be left out. Bob's
 * trades are 30 and 20 minutes old, so the 20-minute ABCDEF trade leads and the EURUSD.pro trade
 * follows, matched to the broker's EURUSD.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Akavache;
using Obberio.Domain;
using Obberio.UI.Core.Bootstrapper;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Unity;
using Xunit;

namespace Obberio.Api.Tests
{
    public class FeedTests
    {
        /// <summary>
        /// The feed as the app joins it (the app's registrations, the MT4 demo account linked):
        /// the user's own and followed traders' trades, newest first, each pointed at the broker's
        /// market, or at none where the broker lacks it.
        /// </summary>
        [Fact]
        public async Task TheFeedShowsFollowedTradesOnTheLinkedBrokersMarkets()
        {
            await using var server = new ApiServer();
            var ann = await server.SignUp("Ann", "+447700900001");
            var bob = await server.SignUp("Bob", "+447700900002");
            var cat = await server.SignUp("Cat", "+447700900003");
            // Ann follows Bob through the app's command, with a logger that drops analytics
            // events.
            await new Obberio.UI.Core.Commands.FollowUnfollowUserCommand(ann.Settings, ann.Http, new NoEvents()).Execute(bob.Id, true);
            server.Store.Locked(() =>
            {
                // Each tuple is user, market id and age in minutes. Cat's trade is the newest, but
                // Cat is not followed, so it must not appear at all.
                foreach (var (user, market, minutes) in new[] { (bob.Id, "EURUSD.pro", 30), (bob.Id, "ABCDEF", 20), (cat.Id, "EURUSD", 10) })
                {
                    server.Store.Events.Add(new JsonObject
                    {
                        ["Id"] = Guid.NewGuid().ToString(), ["UserId"] = user, ["EventTimeUtc"] = DateTime.UtcNow.AddMinutes(-minutes),
                        ["EventDescription"] = "Open", ["Trade"] = new JsonObject { ["MarketId"] = market, ["MarketName"] = market }
                    });
                }
            });

            var container = new UnityContainer();
            CoreBootstrapper.Bootstrap(container);
            // Ann's store, where her sign-in left the session.
            container.RegisterInstance((IBlobCache)ann.Cache);
            // Also registered under its concrete type, so dependencies asking for either form get
            // the same store.
            container.RegisterInstance(ann.Cache);
            var settings = container.Resolve<ISettingsService>();
            // The execution settings are written before the MT4 bootstrapper runs, so the services
            // it registers find the account to connect to.
            settings.SetExecutionVendor("MT4");
            settings.SetExecutionUrl("127.0.0.1:443");
            await settings.SetExecutionAccountUsername("50001");
            await settings.SetExecutionAccountPassword("demo123");
            ExecutionBootstrapperFactory.GetExecutionBootstrapper("MT4").Bootstrap(container);
            var execution = container.Resolve<Obberio.Infrastructure.Execution.IExecutionServiceManager>();
            // The manager is enabled and started before the feed is read, because the assertions
            // depend on markets mapped through the linked broker.
            execution.IsEnabled = true;
            await execution.Start();

            try
            {
                var feed = (await container.Resolve<IFeedQuery>().GetRefreshList()).Cast<TradeFeedEventModel>().ToList();

                Assert.All(feed, e => Assert.Equal(bob.Id, e.UserId));
                // ABCDEF has no broker market and maps to null; EURUSD.pro maps to EURUSD.
                Assert.Equal(new[] { null, "EURUSD" }, feed.Select(e => e.MarketId));
            }
            finally
            {
                // Stopping in finally closes the broker connection even when an assertion fails.
                await execution.Stop();
            }
        }

        /// <summary>
        /// An analytics logger whose methods complete at once and record nothing.
        /// </summary>
        private class NoEvents : Obberio.Domain.Analytics.IEventLogger
        {
            public Task TrackEvent(string eventName) => Task.CompletedTask;

            public Task TrackEvent(string eventName, System.Collections.Generic.Dictionary<string, string> properties) => Task.CompletedTask;
        }
    }
}
