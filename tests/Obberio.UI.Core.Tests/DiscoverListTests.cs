/*
 * Checks two user lists that are filled from the host's server-side store. One test stores a trade
 * event for a registered user and opens the discover list for the most active traders section. The
 * other follows a registered user and opens the signed-in user's following list. Each test opens
 * its screen through the navigation service with a navigation object and waits for exactly one
 * item. It then matches that item's id against the registered user's id in the store.
 */
using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Views.Account;
using Obberio.UI.Core.Views.Discover;
using Obberio.UI.Core.Views.Templates;
using Xunit;

namespace Obberio.UI.Core.Tests
{
    public class DiscoverListTests
    {
        /// <summary>
        /// A discover section's "see all" lists its traders.
        /// </summary>
        [Fact]
        public async Task SeeAllListsTheSectionsTraders()
        {
            // Each test builds and disposes its own host, so no users carry over from one test to
            // the other.
            await using var host = new ScreenHost();
            await host.Register("Bob", "+447700900012");
            await host.LogIn("Ann", "7700900011");
            var bobId = host.Store.Locked(() => host.Store.FindUser("+447700900012")["Id"].ToString());
            // The recent trade event is what puts the registered user among the most active
            // traders.
            host.Store.Locked(() => host.Store.Events.Add(new JsonObject
            {
                ["Id"] = "t1", ["UserId"] = bobId, ["EventTimeUtc"] = DateTime.UtcNow.AddMinutes(-5), ["EventDescription"] = "Open",
                ["Trade"] = new JsonObject { ["MarketId"] = "EURUSD", ["MarketName"] = "EUR/USD" }
            }));

            // The navigation object's ItemType selects which discover section the list shows.
            await host.OnMain(() => host.Resolve<INavigationService>().Show<DiscoverItemsListViewModel>(
                new DiscoverItemsListViewModel.NavObject { ItemType = DiscoverItemType.MostActiveTraders }));
            await host.UntilShown<DiscoverItemsListView>();
            var list = host.Screen<DiscoverItemsListViewModel>();
            // Waits for the single entry and checks that it is a user item with the trader's id.
            await host.Until(() => list.Items.Count == 1);

            var bob = Assert.IsType<UserItemViewModel>(list.Items.Single());
            Assert.Equal(bobId, bob.Id);
        }

        /// <summary>
        /// The user's following list shows the users followed.
        /// </summary>
        [Fact]
        public async Task TheFollowingListShowsTheFollowedUsers()
        {
            await using var host = new ScreenHost();
            await host.Register("Bob", "+447700900022");
            await host.LogIn("Ann", "7700900021");
            // The signed-in user's id is read from the local settings; the followed user's id is
            // read from the store.
            var annId = host.Resolve<Obberio.Domain.ISettingsService>().GetCurrentUserId();
            var bobId = host.Store.Locked(() => host.Store.FindUser("+447700900022")["Id"].ToString());
            // Follows through the command, so the server-side store records the relation that the
            // list reads.
            await host.Resolve<IFollowUnfollowUserCommand>().Execute(bobId, true);

            // With Following set to true the list shows the users this user follows, so it should
            // contain only the registered user.
            await host.OnMain(() => host.Resolve<INavigationService>().Show<FollowListViewModel>(
                new FollowListViewModel.NavObj { UserId = annId, Following = true }));
            await host.UntilShown<FollowListView>();
            var list = host.Screen<FollowListViewModel>();
            await host.Until(() => list.Items.Count == 1);

            Assert.Equal(bobId, list.Items.Single().Id);
        }
    }
}
