/*
 * Signs up two users on an in-process API server, has one create a public view-only group and
 * publish a trade into it, then reads discover data as the other user through the app's own query
 * classes. The feed should show the publisher as the only active trader and the group as the only
 * active group, not marking the reader as a member. A search by a lower-case fragment of either
 * name should find exactly that user or group.
 */
using System.Linq;
using System.Net.Http.Json;
using System.Reactive.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Xunit;

namespace Obberio.Api.Tests
{
    public class DiscoverTests
    {
        [Fact]
        public async Task ActiveTradersAndGroupsAreDiscoveredAndFoundByName()
        {
            await using var server = new ApiServer();
            var ann = await server.SignUp("Ann", "+447700900001");
            var bob = await server.SignUp("Bob", "+447700900002");
            var created = await ann.Http.Create().PostAsJsonAsync("api/groups", new { Name = "Gold Diggers", Visibility = "publicGroup", SelectedGroupType = "View only" });
            // The id comes from the GroupId field of the create response and is reused in the
            // publish URL and in the search assertion.
            var groupId = (await created.Content.ReadFromJsonAsync<JsonObject>())["GroupId"].ToString();
            (await ann.Http.Create().PostAsJsonAsync($"api/groups/{groupId}/messages/trade", new { TradeId = "T1", MarketId = "XAUUSD" })).EnsureSuccessStatusCode();

            // LastAsync waits for the observable to complete and keeps the final list it emitted.
            var sections = (await new DiscoverItemsFeedQuery(bob.Http, bob.Cache).Get().LastAsync()).ToList();
            var trader = Assert.IsType<UserDiscoverItemModel>(sections.Single(s => s.ItemType == DiscoverItemType.MostActiveTraders).DiscoverItem.Single());
            Assert.Equal(ann.Id, trader.Id);
            var group = Assert.IsType<GroupDiscoverItemModel>(sections.Single(s => s.ItemType == DiscoverItemType.MostActiveGroups).DiscoverItem.Single());
            Assert.Equal("Gold Diggers", group.Name);
            Assert.Equal(Obberio.Domain.Enums.GroupRestrictionType.ViewOnly, group.GroupRestrictionType);
            Assert.False(group.IsMember);

            var search = new DiscoverSearchQuery(bob.Http);
            Assert.Equal(ann.Id, Assert.IsType<UserDiscoverItemModel>((await search.Get("ann")).Single()).Id);
            Assert.Equal(groupId, Assert.IsType<GroupDiscoverItemModel>((await search.Get("gold")).Single()).Id);
        }
    }
}
