/*
 * Tests the app's discover search, profile statistics, follow and auto-copy features against an
 * in-process ApiServer on which two users are signed up. InitializeAsync installs the headless
 * Xamarin.Forms platform, adds the app's core registrations to a Unity container, and then
 * replaces the HTTP client factory and the current user id so that every query or command resolved
 * from it acts as Alice. Most tests resolve a query or command from that container and compare its
 * result with the server's Store. The auto-copy test instead builds a whole App on UnityIOC and
 * drives its screens, catching alerts through MessagingCenter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reactive.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Obberio.Api.Tests;
using Obberio.Domain;
using Obberio.Domain.Rpc;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Core.Bootstrapper;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Views.Profile;
using Unity;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace Obberio.UI.Core.Tests
{
    /// <summary>
    /// Discover, profiles, follows and auto copy through the queries and commands the app's container
    /// registers, signed in as one user against the backend stand-in.
    /// </summary>
    public sealed class DiscoverProfileTests : IAsyncLifetime
    {
        /// <summary>
        /// Each xUnit test gets a new instance of this class, so each test has its own server,
        /// container and users.
        /// </summary>
        private readonly ApiServer server = new ApiServer();
        private readonly IUnityContainer container = new UnityContainer();
        private ApiServer.User alice;
        private ApiServer.User bob;

        public async Task InitializeAsync()
        {
            // Runs before any Xamarin.Forms type is touched, because pages and MessagingCenter
            // need Device.PlatformServices to be set.
            HeadlessPlatform.Install();
            alice = await server.SignUp("Alice", "+447700900101");
            bob = await server.SignUp("Bobby", "+447700900102");
            // The core registrations come first so that the RegisterInstance call after them
            // replaces their HTTP client factory with Alice's. Unity keeps the latest registration
            // for a type.
            CoreBootstrapper.Bootstrap(container);
            container.RegisterInstance<IObberioHttpClientFactory>(alice.Http);
            // The queries compare against this id, for example to decide whether the current user
            // follows a profile.
            container.Resolve<ISettingsService>().SetCurrentUserId(alice.Id);
        }

        public async Task DisposeAsync() => await server.DisposeAsync();

        private T Resolve<T>() => container.Resolve<T>();

        [Fact]
        public async Task Search_FindsUserByName()
        {
            // A partial, lower-case fragment of the first name is expected to match exactly one
            // result, and that result must be a user item rather than some other kind of discover
            // item.
            var results = (await Resolve<IDiscoverSearchQuery>().Get("bobb")).ToList();

            var user = Assert.IsType<UserDiscoverItemModel>(Assert.Single(results));
            Assert.Equal(bob.Id, user.Id);
            Assert.Equal("Bobby", user.FirstName);
        }

        [Fact]
        public async Task Profile_ShowsUserAndStats()
        {
            // Events are written straight into the store under its lock so that the queries read
            // them as if Bob had traded.
            server.Store.Locked(() =>
            {
                // The trades are days 3, 2 and 1 back, so in time order they are +50, -20, +10.
                // That gives running returns of 50, 30 and 40, and a fall of 20 from the 50 peak
                // to 30.
                foreach (var (pnl, day) in new[] { (50m, 3), (-20m, 2), (10m, 1) })
                {
                    server.Store.Events.Add(new JsonObject
                    {
                        ["UserId"] = bob.Id, ["EventTimeUtc"] = DateTime.UtcNow.AddDays(-day),
                        ["Trade"] = new JsonObject { ["RealisedPnL"] = pnl, ["MarketId"] = "EURUSD", ["MarketName"] = "EUR/USD" }
                    });
                }
            });

            // LastAsync waits for the final value each observable emits, so a cached first answer
            // doesn't stand in for the server's.
            var profile = await Resolve<IProfileQuery>().Get(bob.Id).LastAsync();
            var drawdown = await Resolve<IDrawdownQuery>().GetByUserId(bob.Id).LastAsync();
            var history = (await Resolve<IAccountReturnHistoryQuery>().GetByUserId(bob.Id).LastAsync()).ToList();
            var markets = (await Resolve<IMarketsTradedHistoryQuery>().GetByUserId(bob.Id).LastAsync()).ToList();

            Assert.Equal("Bobby", profile.FirstName);
            Assert.False(profile.IsCurrentUserFollowing);
            Assert.Equal(20m, drawdown.MaxDrawdown);
            Assert.Equal(new[] { 50m, 30m, 40m }, history.Select(h => h.AccountReturn));
            // All three trades are on one market, so the markets history has a single entry with a
            // count of 3.
            Assert.Equal(3, Assert.Single(markets).Count);
        }

        [Fact]
        public async Task Follow_ThenUnfollow_UpdatesProfileAndFollowList()
        {
            var follow = Resolve<IFollowUnfollowUserCommand>();

            // true follows and false unfollows. The profile and follow list are queried again
            // after each step so that they reflect the server's state.
            await follow.Execute(bob.Id, true);
            var profile = await Resolve<IProfileQuery>().Get(bob.Id).LastAsync();
            var following = await Resolve<IFollowsQuery>().GetFollowing(alice.Id).LastAsync();
            Assert.True(profile.IsCurrentUserFollowing);
            // Alice is Bob's only follower, so the count is exactly 1.
            Assert.Equal(1, profile.FollowerCount);
            Assert.Equal(bob.Id, Assert.Single(following).UserId);

            await follow.Execute(bob.Id, false);
            profile = await Resolve<IProfileQuery>().Get(bob.Id).LastAsync();
            Assert.False(profile.IsCurrentUserFollowing);
        }

        [Fact]
        public async Task Follow_Self_IsNotAllowed()
        {
            // A user asking to follow their own id is refused with a typed exception rather than a
            // failed request.
            await Assert.ThrowsAsync<NotAllowedToFollowException>(() => Resolve<IFollowUnfollowUserCommand>().Execute(alice.Id, true));
        }

        /// <summary>
        /// The copy screens as the app opens them: an empty lot size is refused with the details'
        /// message and nothing is sent; a filled one sets the copy up after the confirmation; the
        /// update screen shows the saved size and saves the new one.
        /// </summary>
        [Fact]
        public async Task AutoCopyScreens_RefuseEmptySize_ThenSetUpAndUpdate()
        {
            var alerts = new List<string>();
            // Every alert is answered with its accept button, which confirms the copy set-up. The
            // lock is needed because alerts can be raised from threads other than the test's.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (_, args) =>
            {
                lock (alerts) alerts.Add(args.Title);
                args.SetResult(true);
            });
            // Alice has linked the MT4 demo account, which the main page's trade screens take.
            var settings = Resolve<ISettingsService>();
            // These settings give the main page's trade screens an execution account, and ClearAll
            // in the finally block removes them again.
            settings.SetExecutionProvider("MT4Demo");
            settings.SetExecutionVendor("MT4");
            settings.SetExecutionUrl("127.0.0.1:443");
            await settings.SetExecutionAccountUsername("50001");
            await settings.SetExecutionAccountPassword("demo123");
            // The app starts on the UI thread, whose context the main page's screens observe on.
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            // Clearing UnityIOC makes the App build its own container through the action given to
            // ContainerService. That container is separate from this class's container but is
            // signed in with Alice's HTTP factory in the same way.
            UnityIOC.Container = null;
            var app = new App(new ContainerService(() =>
            {
                UnityIOC.Configure();
                CoreBootstrapper.Bootstrap(UnityIOC.Container);
                UnityIOC.Container.RegisterInstance<IObberioHttpClientFactory>(alice.Http);
            }));
            // Marks the page as hosted by a platform, as a renderer would, because no renderer
            // exists here.
            app.MainPage.IsPlatformEnabled = true;
            var navigation = UnityIOC.Container.Resolve<INavigationService>();

            try
            {
                await navigation.Show<CreateAutoCopyViewModel>(new CreateAutoCopyViewModel.NavObj { FullName = "Bobby Test", UserId = bob.Id });
                var create = (CreateAutoCopyViewModel)CurrentPage(app).BindingContext;
                Appear(app);
                // With the first size type chosen and FixedSize null, the form is invalid. The
                // test expects the "Invalid" alert and no auto-copy stored for the (Alice, Bob)
                // key.
                create.Details.SelectedTradeSize = create.Details.TradeSizeTypes.First();
                create.Details.FixedSize = null;
                create.BottomButtonCommand.Execute(null);
                await Until(() => Contains(alerts, "Invalid"));
                Assert.False(server.Store.Locked(() => server.Store.AutoCopies.ContainsKey((alice.Id, bob.Id))));

                // 0.5 is a valid size, so the same command now passes validation and leads to the
                // "Success" alert.
                create.Details.FixedSize = 0.5m;
                create.BottomButtonCommand.Execute(null);
                await Until(() => Contains(alerts, "Success"));
                // The screen closes after its alert; the next screen is opened once it has. The size is read
                // from the server, so the update screen's query has no cached answer that its fetch overwrites.
                await Until(() => CurrentPage(app).BindingContext is not CreateAutoCopyViewModel);
                // The saved value is read from the stored JSON under the store's lock. The ?.
                // makes a missing TradeSizeValue compare as null instead of throwing.
                Assert.Equal(0.5m, server.Store.Locked(() => server.Store.AutoCopies[(alice.Id, bob.Id)]["TradeSizeValue"]?.GetValue<decimal>()));

                await navigation.Show<UpdateAutoCopyViewModel>(new UpdateAutoCopyViewModel.NavObj { SignalProviderName = "Bobby Test", SignalProviderUserId = bob.Id });
                var update = (UpdateAutoCopyViewModel)CurrentPage(app).BindingContext;
                Appear(app);
                // The update screen loads the saved size asynchronously, so the test waits for 0.5
                // before changing it to 1.5.
                await Until(() => update.Details.FixedSize == 0.5m);
                update.Details.FixedSize = 1.5m;
                update.UpdateAutoCopyCommand.Execute(null);
                // Success is judged on the server's copy, then on the update screen closing.
                await Until(() => server.Store.Locked(() => server.Store.AutoCopies[(alice.Id, bob.Id)]["TradeSizeValue"]?.GetValue<decimal>()) == 1.5m);
                await Until(() => CurrentPage(app).BindingContext is not UpdateAutoCopyViewModel);
            }
            finally
            {
                MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
                // Stops the execution services that the App's container started for the linked
                // account, so they don't outlive the test.
                await UnityIOC.Container.Resolve<Obberio.Infrastructure.Execution.IExecutionServiceManager>().Stop();
                settings.ClearAll();
            }
        }

        /// <summary>
        /// Assumes the App's main page is a NavigationPage; the cast throws otherwise.
        /// </summary>
        private static Page CurrentPage(App app) => ((NavigationPage)app.MainPage).CurrentPage;

        /// <summary>
        /// Tells the page on top it appears, on a context its view model's results are posted to
        /// (the UI thread's, on a device).
        /// </summary>
        private static void Appear(App app)
        {
            // The appearing handlers capture the current context, so a fresh one is set before
            // SendAppearing to make their posted results run on the thread pool.
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            CurrentPage(app).SendAppearing();
        }

        private static bool Contains(List<string> alerts, string title)
        {
            // The alert handler may add to the list from another thread, so reads take the same
            // lock.
            lock (alerts) return alerts.Contains(title);
        }

        /// <summary>
        /// Polls every 50 ms for up to 200 tries, about ten seconds, then asserts the condition
        /// once more so a timeout fails the test.
        /// </summary>
        private static async Task Until(Func<bool> condition)
        {
            for (var i = 0; i < 200 && !condition(); i++)
            {
                await Task.Delay(50);
            }

            Assert.True(condition());
        }
    }
}
