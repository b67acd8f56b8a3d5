/*
 * Drives the signed-in app through a ScreenHost, which runs the server and the App, polls the
 * screens on the app's main thread, and records alerts. Each test registers its users, logs in
 * through the welcome and verification screens, then taps commands on the view models with OnMain
 * and waits for results with Until or UntilShown. Fixtures such as trade events and auto copies
 * are written straight into the host's Store under its lock, before or after login, so the screens
 * load them from the server. The tests cover the main tabs, the discover tab opening a profile,
 * the copiers and signals lists, and a group chat opened by the navigation service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Views;
using Obberio.UI.Core.Views.Account;
using Obberio.UI.Core.Views.Activity;
using Obberio.UI.Core.Views.Discover;
using Obberio.UI.Core.Views.Groups.Chat;
using Obberio.UI.Core.Views.Positions;
using Obberio.UI.Core.Views.Profile;
using Obberio.UI.Core.Views.Trade.List;
using Xunit;

namespace Obberio.UI.Core.Tests
{
    /// <summary>
    /// The main page and its tabs as a signed-in user reaches them, and the group chat as a
    /// notification opens it, against the backend stand-in.
    /// </summary>
    public sealed class MainTabsTests : IAsyncLifetime
    {
        /// <summary>
        /// A new host per test instance means each test gets its own server, main thread and App,
        /// and the host is disposed after the test.
        /// </summary>
        private readonly ScreenHost host = new ScreenHost();

        public Task InitializeAsync() => Task.CompletedTask;

        public async Task DisposeAsync() => await host.DisposeAsync();

        [Fact]
        public async Task MainPage_HasItsFiveTabs()
        {
            await host.LogIn("Mia", "7700900401");

            var main = (MainView)host.Current;
            // The tab view models must be in exactly this order; Pages[0] in the discover test
            // relies on it.
            Assert.Collection(((MainViewModel)main.BindingContext).Pages,
                p => Assert.IsType<DiscoverViewModel>(p),
                p => Assert.IsType<ActivityViewModel>(p),
                p => Assert.IsType<CategoryListViewModel>(p),
                p => Assert.IsType<PositionsViewModel>(p),
                p => Assert.IsType<AccountProfileViewModel>(p));
            // The main view has one child page for each of the five view models.
            Assert.Equal(5, main.Children.Count);
        }

        /// <summary>
        /// The discover tab, the first shown, lists an active trader; tapping him opens his profile.
        /// </summary>
        [Fact]
        public async Task DiscoverTab_ListsAnActiveTrader_WhoseProfileOpens()
        {
            await host.Register("Bob", "+447700900412");
            var bobId = host.Store.Locked(() => host.Store.FindUser("+447700900412")["Id"].ToString());
            // The trade event is added before Ann logs in, so the discover tab's first load
            // already sees Bob as recently active.
            host.Store.Locked(() => host.Store.Events.Add(new JsonObject
            {
                ["Id"] = "t1", ["UserId"] = bobId, ["EventTimeUtc"] = DateTime.UtcNow.AddMinutes(-5), ["EventDescription"] = "Open",
                ["Trade"] = new JsonObject { ["MarketId"] = "EURUSD", ["MarketName"] = "EUR/USD" }
            }));
            await host.LogIn("Ann", "7700900411");

            var discover = (DiscoverViewModel)host.Screen<MainViewModel>().Pages[0];
            // Discover items are grouped, so the groups are flattened to find Bob's item by id.
            await host.Until(() => discover.Items.SelectMany(g => g).Any(i => i.Id == bobId));
            var bob = discover.Items.SelectMany(g => g).First(i => i.Id == bobId);
            // Taps run on the host's main thread, where the app expects its commands to start.
            await host.OnMain(() => bob.ShowCommand.Execute(null));

            await host.UntilShown<ProfileView>();
            Assert.Equal(bobId, host.Screen<ProfileViewModel>().UserId);
        }

        /// <summary>
        /// A provider's profile lists the users who auto-copy him, and theirs the providers they copy.
        /// </summary>
        [Fact]
        public async Task ProfileCopiersAndSignals_ListTheAutoCopies()
        {
            await host.Register("Bob", "+447700900432");
            await host.LogIn("Ann", "7700900431");
            var annId = host.Resolve<Obberio.Domain.ISettingsService>().GetCurrentUserId();
            var bobId = host.Store.Locked(() => host.Store.FindUser("+447700900432")["Id"].ToString());
            // Ann's auto copy of Bob is stored under the (copier, provider) key, so Ann is Bob's
            // copier and Bob is her signal provider.
            host.Store.Locked(() => host.Store.AutoCopies[(annId, bobId)] = new JsonObject { ["UserId"] = annId, ["SignalProviderUserId"] = bobId });

            // IsSignals false lists the users who copy Bob.
            await host.OnMain(() => host.Resolve<INavigationService>().Show<SignalsOrCopiersViewModel>(
                new SignalsOrCopiersViewModel.NavObj { UserId = bobId, IsSignals = false }));
            await host.UntilShown<SignalsOrCopiersView>();
            var copiers = host.Screen<SignalsOrCopiersViewModel>();
            await host.Until(() => copiers.Items.Count == 1);
            Assert.Equal(annId, copiers.Items.Single().Id);

            await host.OnMain(() => host.Resolve<INavigationService>().Show<SignalsOrCopiersViewModel>(
                new SignalsOrCopiersViewModel.NavObj { UserId = annId, IsSignals = true }));
            // The second screen has the same view-model type, so UntilShown would pass at once on
            // the first one. The test waits instead for a different instance and then sends the
            // appearing event itself.
            await host.Until(() => host.Current.BindingContext is SignalsOrCopiersViewModel s && s != copiers);
            await host.OnMain(() => host.Current.SendAppearing());
            var signals = host.Screen<SignalsOrCopiersViewModel>();
            await host.Until(() => signals.Items.Count == 1);
            Assert.Equal(bobId, signals.Items.Single().Id);
        }

        /// <summary>
        /// A group's chat, opened as a tapped notification opens it, sends a message and shows it;
        /// opening it again while it shows pushes no second chat.
        /// </summary>
        [Fact]
        public async Task GroupChat_OpenedByTheNavigationService_SendsAndShowsAMessage()
        {
            await host.LogIn("Ned", "7700900421");
            var navigation = host.Resolve<INavigationService>();
            // A public group with no invited members, created through the command; its returned id
            // is what the chat screen is opened with.
            var groupId = await host.Resolve<ICreateGroupCommand>().Execute("Traders", "Signals", new List<DeUserCompact>(),
                GroupType.Public, false, "Full engagement");

            await host.OnMain(() => navigation.NavigateToGroupChat(groupId, "Traders"));
            await host.UntilShown<GroupChatView>();
            var chat = host.Screen<GroupChatViewModel>();
            Assert.Equal(groupId, chat.GroupId);
            await host.OnMain(() =>
            {
                chat.TextToSend = "Long EURUSD";
                // The text is set before the command runs because the send command reads
                // TextToSend.
                chat.SendMsgCommand.Execute(null);
            });
            await host.Until(() => chat.Messages.OfType<TextMessageViewModel>().Any(m => m.TextMsg == "Long EURUSD"));

            // The stack depth is recorded while the chat shows; calling NavigateToGroupChat again
            // for the same group must leave it unchanged.
            var pages = host.App.MainPage.Navigation.NavigationStack.Count;
            await host.OnMain(() => navigation.NavigateToGroupChat(groupId, "Traders"));
            Assert.Equal(pages, host.App.MainPage.Navigation.NavigationStack.Count);
        }
    }
}
