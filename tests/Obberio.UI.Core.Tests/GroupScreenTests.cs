/*
 * Checks the group screens for a signed-in user who is outside the group. Each test seeds a group
 * straight into the server's store, logs a second user in through the welcome screens, opens the
 * creator's group list and taps the row. Joining a free group opens its chat. Joining a charged
 * one stops at a payment alert, which is declined. One test covers the list collection's merge
 * notification on its own.
 */
using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Views.Account;
using Obberio.UI.Core.Views.Groups.Chat;
using Obberio.UI.Core.Views.Groups.Edit;
using Obberio.UI.Core.Views.Templates;
using Obberio.UI.Extensions;
using ObberioApi;
using Xunit;

namespace Obberio.UI.Core.Tests
{
    /// <summary>
    /// The group screens of a signed-in user who is not a member of the group, against the
    /// backend stand-in: the group's row in another user's groups opens its information page, whose join
    /// button joins.
    /// </summary>
    public sealed class GroupScreenTests : IAsyncLifetime
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own server, store
        /// and app, and DisposeAsync tears them down.
        /// </summary>
        private readonly ScreenHost host = new ScreenHost();

        public Task InitializeAsync() => Task.CompletedTask;

        public async Task DisposeAsync() => await host.DisposeAsync();

        [Fact]
        public async Task NonMember_TheGroupsPageShowsItAndJoiningOpensItsChat()
        {
            var groupId = await PublicGroupOfAnn(null);
            // LogIn puts +44 in front of the local number, which is why the membership check looks
            // this user up as +447700900402.
            await host.LogIn("Bob", "7700900402");

            var info = await ShowAsNonMember(groupId);
            // The page fills in after the row is tapped, so wait for the seeded name before
            // reading its fields.
            await host.Until(() => info.Name == "Gold traders");
            Assert.Equal(Resources.ViewGroupAsNonMemberView_PublicGroup, info.CurrentGroupType);
            Assert.Equal("Signals on gold", info.Description);

            await host.OnMain(() => info.JoinCommand.Execute(null));

            await host.UntilShown<GroupChatView>();
            Assert.Equal(groupId, host.Screen<GroupChatViewModel>().GroupId);
            // Membership is read from the server's store under its lock, keyed by the joining
            // user's id.
            Assert.True(host.Store.Locked(() => host.Store.Groups[groupId].Members.ContainsKey(host.Store.FindUser("+447700900402")["Id"].ToString())));
        }

        [Fact]
        public async Task NonMember_APaidGroupIsNotJoinedWithoutACardOnFile()
        {
            var groupId = await PublicGroupOfAnn(10m);
            await host.LogIn("Bob", "7700900402");
            var info = await ShowAsNonMember(groupId);
            await host.Until(() => info.Name == "Gold traders");

            await host.OnMain(() => info.JoinCommand.Execute(null));

            // The host answers alerts with cancel unless AcceptAlerts is set, so the payment-setup
            // prompt is declined here and only its title is recorded.
            await host.Until(() => host.Alerts.Contains(Resources.ViewGroupAsNonMemberView_JoinSetupPayment_Title));
            Assert.IsType<ViewGroupAsNonMemberView>(host.Current);
            // One member means only the creator, so declining left the group as it was seeded.
            Assert.Equal(1, host.Store.Locked(() => host.Store.Groups[groupId].Members.Count));
        }

        [Fact]
        public void GroupsList_AMergeWithoutASortTellsTheListThatItsRowsChanged()
        {
            var items = new ObservableMergeCollection<GroupItemViewModel> { new GroupItemViewModel { Id = "g1", Name = "Gold traders" } };
            var changes = 0;
            items.CollectionChanged += (_, _) => changes++;

            // Merging a list that holds g2 alone, matched by Id and with no sort given, drops g1;
            // the test expects the whole change to arrive as exactly one CollectionChanged event.
            items.Merge(new[] { new GroupItemViewModel { Id = "g2", Name = "Alpha club" } }, (existing, merged) => existing.Id == merged.Id, null);

            Assert.Equal("g2", items.Single().Id);
            Assert.Equal(1, changes);
        }

        /// <summary>
        /// A public group that Ann, another user, made (charging the subscription given).
        /// </summary>
        private async Task<string> PublicGroupOfAnn(decimal? subscriptionCharge)
        {
            await host.Register("Ann", "+447700900401");
            return host.Store.Locked(() =>
            {
                var ann = host.Store.FindUser("+447700900401")["Id"].ToString();
                var group = new GroupData();
                group.Info["Id"] = "g1";
                group.Info["Name"] = "Gold traders";
                group.Info["Description"] = "Signals on gold";
                group.Info["CreateTimestamp"] = DateTime.UtcNow;
                group.Info["GroupType"] = "publicGroup";
                group.Info["GroupRestrictionType"] = "FullEngagement";
                group.Info["SubscriptionCharge"] = subscriptionCharge;
                // The creator is the only member, with role 0, the value the admin-rights test in
                // GroupsChatTests expects for an admin.
                group.Members[ann] = new JsonObject { ["UserId"] = ann, ["Role"] = 0 };
                host.Store.Groups["g1"] = group;
                return "g1";
            });
        }

        /// <summary>
        /// Opens Ann's groups (as her profile's Groups button does) and taps the group's row.
        /// </summary>
        private async Task<ViewGroupAsNonMemberViewModel> ShowAsNonMember(string groupId)
        {
            var ann = host.Store.Locked(() => host.Store.FindUser("+447700900401")["Id"].ToString());
            await host.OnMain(() => host.Resolve<INavigationService>().Show<GroupListViewModel>(new GroupListViewModel.NavObj { UserId = ann, UserFirstName = "Ann" }));
            await host.UntilShown<GroupListView>();
            var list = host.Screen<GroupListViewModel>();
            // The list loads from the server after it is shown, and tapping before the row exists
            // would find nothing.
            await host.Until(() => list.Items.Any(g => g.Id == groupId));
            await host.OnMain(() => list.GroupCommand.Execute(list.Items.First(g => g.Id == groupId)));
            await host.UntilShown<ViewGroupAsNonMemberView>();
            return host.Screen<ViewGroupAsNonMemberViewModel>();
        }
    }
}
