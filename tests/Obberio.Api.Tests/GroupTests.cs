/*
 * Tests group features through the app's commands and queries against an in-process API server. It
 * covers profile statistics derived from published closed trades, like and comment notifications,
 * admin-only changes to a group's photo and members, and coupon checks on joining. Each test
 * starts its own server and signs up fresh users. CreateGroup makes the calling user the group's
 * admin, and Publish posts trades into the group. The maui alias names the assembly that supplies
 * the maui:: command types.
 */
extern alias maui;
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
        /// <summary>
        /// Creates a public group named Traders, with each listed user added in the Member role.
        /// The tests rely on the calling user being its admin. The method throws on a non-success
        /// status and returns the GroupId field of the response.
        /// </summary>
        private static async Task<string> CreateGroup(ApiServer.User admin, params ApiServer.User[] members)
        {
            var response = await admin.Http.Create().PostAsJsonAsync("api/groups", new {
                Name = "Traders", Visibility = "publicGroup", Members = members.Select(m => new { UserId = m.Id, Role = "Member" }).ToArray() });
            response.EnsureSuccessStatusCode();
            return (await response.Content.ReadFromJsonAsync<JsonObject>())["GroupId"].ToString();
        }

        /// <summary>
        /// Posts the anonymous object as JSON to the group's trade-message endpoint and throws on a
        /// non-success status.
        /// </summary>
        private static async Task Publish(ApiServer.User user, string groupId, object trade) =>
            (await user.Http.Create().PostAsJsonAsync($"api/groups/{groupId}/messages/trade", trade)).EnsureSuccessStatusCode();

        [Fact]
        public async Task ProfileStatsFollowThePublishedClosedTrades()
        {
            await using var server = new ApiServer();
            var ann = await server.SignUp("Ann", "+447700900001");
            var group = await CreateGroup(ann);
            // Realised PnL values are 100, then -150, then 30. Their running total goes 100, -50,
            // -20, so the largest fall from a peak is 100 to -50, that is 150, and the overall
            // return is -20.
            await Publish(ann, group, new { TradeId = "1", MarketId = "EURUSD", MarketName = "EUR/USD", ClosePrice = 1.1m, RealisedPnL = 100m });
            await Publish(ann, group, new { TradeId = "2", MarketId = "EURUSD", MarketName = "EUR/USD", ClosePrice = 1.0m, RealisedPnL = -150m });
            await Publish(ann, group, new { TradeId = "3", MarketId = "XAUUSD", MarketName = "Gold", ClosePrice = 2300m, RealisedPnL = 30m });

            var drawdown = await new DrawdownQuery(ann.Cache, ann.Http).GetByUserId(ann.Id).LastAsync();
            // The history is looked up by username, which for these sign-ups is the phone number.
            var history = (await new AccountReturnHistoryQuery(ann.Cache, ann.Http).GetByUserName("+447700900001").LastAsync()).ToList();
            var markets = (await new MarketsTradedHistoryQuery(ann.Cache, ann.Http).GetByUserId(ann.Id).LastAsync()).ToList();

            Assert.Equal(150m, drawdown.MaxDrawdown);
            Assert.Equal(-20m, history.Single().AccountReturn);
            // EURUSD was traded twice and XAUUSD once.
            Assert.Equal(new[] { ("EURUSD", 2), ("XAUUSD", 1) }, markets.Select(m => (m.MarketId, m.Count)));
        }

        [Fact]
        public async Task CommentsAndLikesOnAPublishedTradeNotifyItsOwnerOnly()
        {
            await using var server = new ApiServer();
            var ann = await server.SignUp("Ann", "+447700900001");
            var bob = await server.SignUp("Bob", "+447700900002");
            var group = await CreateGroup(ann, bob);
            await Publish(ann, group, new { TradeId = "T1", MarketId = "EURUSD", MarketName = "EUR/USD", ExecutionProvider = "OBBERIO-MT4" });

            // Ann likes her own trade, and the test expects no unread notification from that.
            await new LikeTradeCommand(ann.Http).Execute("T1", false, "OBBERIO-MT4");
            Assert.False((await new NotificationListQuery(ann.Http, ann.Cache).GetSummary().LastAsync()).HasUnread);

            // Bob's like should give Ann exactly one Like notification naming Bob and trade T1.
            // Bob, the liker, gets none.
            await new LikeTradeCommand(bob.Http).Execute("T1", false, "OBBERIO-MT4");
            var notification = (await new NotificationListQuery(ann.Http, ann.Cache).Get().LastAsync()).Single();
            Assert.Equal(NotificationListQuery.NotificationType.Like, notification.NotificationType);
            Assert.Equal(bob.Id, notification.MostRecentAssociatedUser.UserId);
            Assert.Equal("T1", notification.InstructionId);
            Assert.True((await new NotificationListQuery(ann.Http, ann.Cache).GetSummary().LastAsync()).HasUnread);
            Assert.Empty(await new NotificationListQuery(bob.Http, bob.Cache).Get().LastAsync());

            // After Bob's comment, the test expects the Comment notification at the head of Ann's
            // list and the text as the trade's first comment.
            await new maui::Obberio.UI.Commands.CommentOnTradeCommand(bob.Http).Execute("T1", "OBBERIO-MT4", "Nice entry");
            var comment = (await new NotificationListQuery(ann.Http, ann.Cache).Get().LastAsync()).First();
            Assert.Equal(NotificationListQuery.NotificationType.Comment, comment.NotificationType);
            Assert.Equal(bob.Id, comment.MostRecentAssociatedUser.UserId);
            Assert.Equal("Nice entry", (await new TradeCommentQuery(ann.Http, ann.Cache).GetSummaryByTradeId("T1").LastAsync()).FirstComment.Text);
        }

        [Fact]
        public async Task OnlyTheAdminSetsTheGroupPictureAndRemovesMembers()
        {
            await using var server = new ApiServer();
            var ann = await server.SignUp("Ann", "+447700900001");
            var bob = await server.SignUp("Bob", "+447700900002");
            var group = await CreateGroup(ann, bob);
            var picture = new byte[] { 137, 80, 78, 71, 9 };

            // Bob is only a member, so his upload is expected to fail with MediaAdapterException.
            // Ann's upload succeeds, and Bob can read the same bytes back.
            await Assert.ThrowsAsync<Obberio.Infrastructure.Services.MediaAdapterException>(() => new maui::Obberio.UI.Commands.SetGroupPhotoCommand(bob.Http).Execute(group, picture));
            await new maui::Obberio.UI.Commands.SetGroupPhotoCommand(ann.Http).Execute(group, picture);
            Assert.Equal(picture, await new maui::Obberio.UI.Commands.GroupPhotoQuery(bob.Http).Get(group));

            // A member removing the admin fails with HttpRequestException. The admin removing Bob
            // leaves Bob with no groups, since this was his only one.
            await Assert.ThrowsAsync<System.Net.Http.HttpRequestException>(() => new maui::Obberio.UI.Commands.RemoveMembersFromGroupCommand(bob.Http).Execute(group, new[] { ann.Id }));
            await new maui::Obberio.UI.Commands.RemoveMembersFromGroupCommand(ann.Http).Execute(group, new[] { bob.Id });
            Assert.Empty(await bob.Http.Create().GetFromJsonAsync<JsonArray>($"api/v2/users/{bob.Id}/groups"));
        }

        [Fact]
        public async Task JoiningAGroupIsUnpaidAndAWrongCouponIsRefused()
        {
            await using var server = new ApiServer();
            var ann = await server.SignUp("Ann", "+447700900001");
            var bob = await server.SignUp("Bob", "+447700900002");
            var group = await CreateGroup(ann);
            var coupons = new GroupCouponCodeQuery(bob.Http, bob.Settings);

            // Without a coupon the join carries no subscription, and an unknown code throws
            // InvalidCouponException.
            Assert.False((await coupons.GetCouponForGroupId(group, null, CancellationToken.None)).HasSubscription);
            await Assert.ThrowsAsync<GroupCouponCodeQuery.InvalidCouponException>(() => coupons.GetCouponForGroupId(group, "WRONG", CancellationToken.None));
        }
    }
}
