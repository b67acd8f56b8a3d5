/*
 * Delivers push payloads to the device and checks which notifications the app then shows, finding
 * each by its title. Each payload is a plain key-value map, and which keys it holds decides how
 * the message is shown or whether it is shown at all.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using AndroidStandIn;
using Xunit;

namespace Obberio.UI.Droid.Tests
{
    [Collection(DeviceCollection.Name)]
    public class PushTests
    {
        public PushTests(AppOnDevice device)
        {
            AppOnDevice.Settle();
        }

        /// <summary>
        /// The one active notification with that title, or null when there is none; it throws if
        /// two share the title.
        /// </summary>
        static Notification Shown(string title) => AndroidDevice.Notifications.Active.SingleOrDefault(n => n.Title == title);

        [Fact]
        public void GroupMessagesShowOneNotificationPerGroupThatListsTheirMessages()
        {
            // Two messages for the same group give one notification whose text is the latest
            // message and whose lines keep both, in order.
            AndroidDevice.DeliverPush(new Dictionary<string, string> { ["groupId"] = "g1", ["groupName"] = "Gold traders", ["body"] = "Hello" });
            AndroidDevice.DeliverPush(new Dictionary<string, string> { ["groupId"] = "g1", ["groupName"] = "Gold traders", ["body"] = "Buy now" });

            var notification = Shown("Gold traders");
            Assert.NotNull(notification);
            Assert.Equal("Buy now", notification.Text);
            Assert.Equal(new[] { "Hello", "Buy now" }, notification.Lines);
        }

        [Fact]
        public void InstructionMessageIsGroupedByTraderAndNeedsATradeOrOrder()
        {
            // An instruction message with neither a trade nor an order id shows nothing.
            AndroidDevice.DeliverPush(new Dictionary<string, string> { ["traderName"] = "Ann", ["body"] = "No id" });
            Assert.Null(Shown("Ann"));

            AndroidDevice.DeliverPush(new Dictionary<string, string> { ["traderName"] = "Ann", ["orderId"] = "7", ["body"] = "Order placed", ["executionProvider"] = "MT4" });
            Assert.Equal("Order placed", Shown("Ann").Text);
        }

        [Fact]
        public void GenericMessageTakesHeaderAsTitleWhenItHasNoBody()
        {
            // A generic message with a title but no header shows nothing.
            AndroidDevice.DeliverPush(new Dictionary<string, string> { ["title"] = "Fees changed" });
            Assert.DoesNotContain(AndroidDevice.Notifications.Active, n => n.Text == "Fees changed");

            // With a header, the header becomes the notification's title and the message's title
            // its text.
            AndroidDevice.DeliverPush(new Dictionary<string, string> { ["title"] = "Fees changed", ["header"] = "Obberio" });
            Assert.Equal("Fees changed", Shown("Obberio").Text);
        }
    }
}
