using System.Linq;
using System.Net.Http.Json;
using System.Reactive.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Queries;
using Xunit;

namespace Obberio.Api.Tests
{
    public class GroupTests
    {
        private static async Task<string> CreateGroup(ApiServer.User admin, params ApiServer.User[] members)
        {
            var response = await admin.Http.Create().PostAsJsonAsync("api/groups", new {
                Name = "Traders", Visibility = "publicGroup", Members = members.Select(m => new { UserId = m.Id, Role = "Member" }).ToArray() });
            response.EnsureSuccessStatusCode();
            return (await response.Content.ReadFromJsonAsync<JsonObject>())["GroupId"].ToString();
        }

        private static async Task Publish(ApiServer.User user, string groupId, object trade) =>
            (await user.Http.Create().PostAsJsonAsync($"api/groups/{groupId}/messages/trade", trade)).EnsureSuccessStatusCode();

        [Fact]
        public async Task ProfileStatsFollowThePublishedClosedTrades()
        {
            await using var server = new ApiServer();
            var ann = await server.SignUp("Ann", "+447700900001");
            var group = await CreateGroup(ann);
            await Publish(ann, group, new { TradeId = "1", MarketId = "EURUSD", MarketName = "EUR/USD", ClosePrice = 1.1m, RealisedPnL = 100m });
            await Publish(ann, group, new { TradeId = "2", MarketId = "EURUSD", MarketName = "EUR/USD", ClosePrice = 1.0m, RealisedPnL = -150m });
            await Publish(ann, group, new { TradeId = "3", MarketId = "XAUUSD", MarketName = "Gold", ClosePrice = 2300m, RealisedPnL = 30m });

            var drawdown = await new DrawdownQuery(ann.Cache, ann.Http).GetByUserId(ann.Id).LastAsync();
            var history = (await new AccountReturnHistoryQuery(ann.Cache, ann.Http).GetByUserName("+447700900001").LastAsync()).ToList();
            var markets = (await new MarketsTradedHistoryQuery(ann.Cache, ann.Http).GetByUserId(ann.Id).LastAsync()).ToList();

            Assert.Equal(150m, drawdown.MaxDrawdown);
            Assert.Equal(-20m, history.Single().AccountReturn);
            Assert.Equal(new[] { ("EURUSD", 2), ("XAUUSD", 1) }, markets.Select(m => (m.MarketId, m.Count)));
        }

        [Fact]
        public async Task ALikeOnAPublishedTradeNotifiesItsOwnerOnly()
        {
            await using var server = new ApiServer();
            var ann = await server.SignUp("Ann", "+447700900001");
            var bob = await server.SignUp("Bob", "+447700900002");
            var group = await CreateGroup(ann, bob);
            await Publish(ann, group, new { TradeId = "T1", MarketId = "EURUSD", MarketName = "EUR/USD", ExecutionProvider = "OBBERIO-MT4" });

            await new LikeTradeCommand(ann.Http).Execute("T1", false, "OBBERIO-MT4");
            Assert.False((await new NotificationListQuery(ann.Http, ann.Cache).GetSummary().LastAsync()).HasUnread);

            await new LikeTradeCommand(bob.Http).Execute("T1", false, "OBBERIO-MT4");
            var notification = (await new NotificationListQuery(ann.Http, ann.Cache).Get().LastAsync()).Single();
            Assert.Equal(NotificationListQuery.NotificationType.Like, notification.NotificationType);
            Assert.Equal(bob.Id, notification.MostRecentAssociatedUser.UserId);
            Assert.Equal("T1", notification.InstructionId);
            Assert.True((await new NotificationListQuery(ann.Http, ann.Cache).GetSummary().LastAsync()).HasUnread);
            Assert.Empty(await new NotificationListQuery(bob.Http, bob.Cache).Get().LastAsync());
        }

        [Fact]
        public async Task JoiningAGroupIsUnpaidAndAWrongCouponIsRefused()
        {
            await using var server = new ApiServer();
            var ann = await server.SignUp("Ann", "+447700900001");
            var bob = await server.SignUp("Bob", "+447700900002");
            var group = await CreateGroup(ann);
            var coupons = new GroupCouponCodeQuery(bob.Http, bob.Settings);

            Assert.False((await coupons.GetCouponForGroupId(group, null, CancellationToken.None)).HasSubscription);
            await Assert.ThrowsAsync<GroupCouponCodeQuery.InvalidCouponException>(() => coupons.GetCouponForGroupId(group, "WRONG", CancellationToken.None));
        }
    }
}
