/*
 * Creates a private group that holds its creator and one member, then opens a group message stream
 * for that member and another for an outsider. Both streams subscribe to the group. The creator
 * posts text messages until the member's stream reports one. The test then checks the message's
 * group, text and author, and that the outsider receives nothing before its timeout runs out.
 */
using System;
using System.Linq;
using System.Net.Http.Json;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Streams;
using Xunit;

namespace Obberio.Api.Tests
{
    public class ChatTests
    {
        [Fact]
        public async Task AMessageSentToAGroupIsPushedToItsSubscribedMembersOnly()
        {
            await using var server = new ApiServer();
            var ann = await server.SignUp("Ann", "+447700900001");
            var bob = await server.SignUp("Bob", "+447700900002");
            var eve = await server.SignUp("Eve", "+447700900003");
            var created = await ann.Http.Create().PostAsJsonAsync("api/groups", new { Name = "Traders", Visibility = "privateGroup", Members = new[] { new { UserId = bob.Id, Role = "Member" } } });
            var groupId = (await created.Content.ReadFromJsonAsync<JsonObject>())["GroupId"].ToString();

            var bobStream = new GroupStream(bob.Settings, new ApiClientConfig());
            var eveStream = new GroupStream(eve.Settings, new ApiClientConfig());
            // The waits are built before subscribing, so an early message is not missed. Updates
            // without a FeedEventModel are skipped. The member gets 10 seconds, which matches the
            // loop's worst case of 20 posts × 500 ms.
            var bobGets = bobStream.MessageUpdates.Where(m => m.FeedEventModel != null).FirstAsync().Timeout(TimeSpan.FromSeconds(10)).ToTask();
            // The outsider is expected to time out, so its short 2-second limit keeps the test
            // quick.
            var eveGets = eveStream.MessageUpdates.Where(m => m.FeedEventModel != null).FirstAsync().Timeout(TimeSpan.FromSeconds(2)).ToTask();
            await bobStream.SubscribeAsync(groupId);
            await eveStream.SubscribeAsync(groupId);

            // The hub's Subscribe is sent without waiting for the server, so Ann posts until Bob's subscription is in.
            for (var i = 0; i < 20 && !bobGets.IsCompleted; i++)
            {
                (await ann.Http.Create().PostAsJsonAsync($"api/groups/{groupId}/messages/text", new { Id = ann.Id, MessageId = "m" + i, Text = "hello" })).EnsureSuccessStatusCode();
                // Each post waits at most 500 ms for the member's message before the loop posts
                // again.
                await Task.WhenAny(bobGets, Task.Delay(500));
            }

            var message = await bobGets;
            Assert.Equal(groupId, message.GroupId);
            Assert.Equal("hello", Assert.IsType<CommentFeedEventModel>(message.FeedEventModel).Text);
            Assert.Equal(ann.Id, message.FeedEventModel.UserId);
            // The outsider is not a group member, so its wait ends in TimeoutException rather than
            // a message.
            await Assert.ThrowsAsync<TimeoutException>(() => eveGets);
            await bobStream.UnsubscribeAsync(groupId);
            await eveStream.UnsubscribeAsync(groupId);
        }
    }
}
