/*
 * Tests following and suitability answers through the app's commands against an in-process API
 * server. A follow should appear in Ann's following list, in Bob's followers list and in Bob's
 * profile as seen by Ann, and an unfollow should clear it. Suitability answers are readable by
 * other users but can be changed only by their owner.
 */
using System.Linq;
using System.Net.Http;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Queries.ProfileQuery;
using Xunit;

namespace Obberio.Api.Tests
{
    public class UsersTests
    {
        [Fact]
        public async Task AFollowShowsInBothListsAndInTheProfileUntilUndone()
        {
            await using var server = new ApiServer();
            var ann = await server.SignUp("Ann", "+447700900001");
            var bob = await server.SignUp("Bob", "+447700900002");
            // The command is built from Ann's settings and client, so every Execute acts as Ann.
            var follow = new FollowUnfollowUserCommand(ann.Settings, ann.Http, new NoEvents());

            await follow.Execute(bob.Id, true);
            Assert.Equal(bob.Id, (await new FollowsQuery(ann.Cache, ann.Http).GetFollowing(ann.Id).LastAsync()).Single().UserId);
            Assert.Equal(ann.Id, (await new FollowsQuery(bob.Cache, bob.Http).GetFollowers(bob.Id).LastAsync()).Single().UserId);
            var profile = await new ProfileQuery(ann.Cache, ann.Http).Get(bob.Id).LastAsync();
            Assert.True(profile.IsCurrentUserFollowing);
            // Ann is Bob's only follower, so the count is 1.
            Assert.Equal(1, profile.FollowerCount);
            // Following yourself is refused with NotAllowedToFollowException.
            await Assert.ThrowsAsync<NotAllowedToFollowException>(() => follow.Execute(ann.Id, true));

            await follow.Execute(bob.Id, false);
            Assert.Empty(await new FollowsQuery(ann.Cache, ann.Http).GetFollowing(ann.Id).LastAsync());
        }

        [Fact]
        public async Task SuitabilityAnswersReachOnlyTheUsersOwnProfile()
        {
            await using var server = new ApiServer();
            var ann = await server.SignUp("Ann", "+447700900001");
            var bob = await server.SignUp("Bob", "+447700900002");
            var answers = new Obberio.UI.Models.ProfileBindingModel { IsSuitable = true, Location = "London" };

            await new UpdateSuitabilityCommand(ann.Http).Execute(ann.Id, answers);
            // Bob reads Ann's profile and sees the answers she saved.
            var profile = await new ProfileQuery(bob.Cache, bob.Http).Get(ann.Id).LastAsync();
            Assert.True(profile.IsSuitable);
            Assert.Equal("London", profile.Location);

            // Bob writing answers to Ann's profile fails with HttpRequestException.
            await Assert.ThrowsAsync<HttpRequestException>(() => new UpdateSuitabilityCommand(bob.Http).Execute(ann.Id, answers));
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
