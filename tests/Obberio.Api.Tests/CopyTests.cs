/*
 * Creates an auto-copy of the second user's signals for the first user. Reads the auto-copy back
 * with its size and owner, deletes it, and checks that reading it again gives null. Finally, the
 * same model pointed at the user's own id must be refused with an HTTP error.
 */
using System.Net.Http;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Xunit;

namespace Obberio.Api.Tests
{
    public class CopyTests
    {
        [Fact]
        public async Task AnAutoCopyOfASignalProviderIsKeptUntilDeletedAndNobodyCopiesThemselves()
        {
            await using var server = new ApiServer();
            var ann = await server.SignUp("Ann", "+447700900001");
            var bob = await server.SignUp("Bob", "+447700900002");
            // TradeSizeValue 2 is the value read back below, which shows that the auto-copy was
            // stored as sent.
            var copy = new AutoCopyModel { SignalProviderUserId = bob.Id, TradeSizeType = default, TradeSizeValue = 2, IsSignalEnabled = true };

            await new CreateAutoCopyCommand(ann.Http, ann.Settings, new NoEvents()).Execute(copy);
            var kept = await new AutoCopyQuery(ann.Http, ann.Cache).Get(ann.Id, bob.Id).LastAsync();
            Assert.Equal(2, kept.TradeSizeValue);
            Assert.Equal(ann.Id, kept.UserId);

            await new DeleteAutoCopyCommand(ann.Http, ann.Settings).Execute(bob.Id);
            Assert.Null(await new AutoCopyQuery(ann.Http, ann.Cache).Get(ann.Id, bob.Id).LastAsync());

            // The same model object is reused, now naming the caller as the signal provider, so
            // this is a self-copy.
            copy.SignalProviderUserId = ann.Id;
            await Assert.ThrowsAsync<HttpRequestException>(() => new CreateAutoCopyCommand(ann.Http, ann.Settings, new NoEvents()).Execute(copy));
        }

        /// <summary>
        /// An event logger that discards every event, so the commands run without analytics.
        /// </summary>
        private class NoEvents : Obberio.Domain.Analytics.IEventLogger
        {
            public Task TrackEvent(string eventName) => Task.CompletedTask;

            public Task TrackEvent(string eventName, System.Collections.Generic.Dictionary<string, string> properties) => Task.CompletedTask;
        }
    }
}
