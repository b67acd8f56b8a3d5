/*
 * Checks the activity feed end to end. A second user is registered and followed, and a trade event
 * for that user is put directly into the host's store. After an MT4 demo account is linked, the
 * feed screen is opened and the test waits for that one trade card. The card is built from the
 * list's own template, and its like button is clicked through the button controller. This shows
 * that the like count rises and that a notification is stored for the trader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Obberio.Domain;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Views.Activity.Feed;
using Obberio.UI.Core.Views.Groups.List;
using Xamarin.Forms;
using Xunit;

namespace Obberio.UI.Core.Tests
{
    public class ActivityFeedTests
    {
        /// <summary>
        /// A signed-in user with the MT4 demo account linked opens the feed: the trades of the
        /// traders the user follows show, on the broker's market, each as the card the list's
        /// template makes (its content a View, as Android's platform casts it), whose like button
        /// counts the like and tells the trader.
        /// </summary>
        [Fact]
        public async Task TheFeedShowsTheFollowedTradersTrades()
        {
            // The host is disposed when the test ends through await using, since this class has no
            // lifetime hooks of its own.
            await using var host = new ScreenHost();
            await host.Register("Bob", "+447700900002");
            await host.LogIn("Ann", "7700900001");
            // The registered user is looked up by the prefixed number it was registered with, and
            // its server id is read.
            var bobId = host.Store.Locked(() => host.Store.FindUser("+447700900002")["Id"].ToString());
            // Following the trader is what puts that trader's events in the feed.
            await host.Resolve<IFollowUnfollowUserCommand>().Execute(bobId, true);
            // The event's market id carries a broker suffix; below, the feed row is expected to
            // show it as "EURUSD".
            host.Store.Locked(() => host.Store.Events.Add(new JsonObject
            {
                ["Id"] = "t1", ["UserId"] = bobId, ["EventTimeUtc"] = DateTime.UtcNow.AddMinutes(-5), ["EventDescription"] = "Open",
                ["Trade"] = new JsonObject { ["TradeId"] = "7", ["MarketId"] = "EURUSD.pro", ["MarketName"] = "EUR/USD" }
            }));
            var settings = host.Resolve<ISettingsService>();
            settings.SetExecutionVendor("MT4");
            settings.SetExecutionUrl("127.0.0.1:443");
            await settings.SetExecutionAccountUsername("50001");
            await settings.SetExecutionAccountPassword("demo123");
            // Initialises the execution provider on the main thread once the account settings
            // above are written, so the feed can use the broker's markets.
            await host.OnMain(() => new ContainerService().InitExecutionProvider());

            await host.OnMain(() => host.Resolve<INavigationService>().Show<FeedListViewModel>());
            await host.UntilShown<FeedListView>();
            var feed = host.Screen<FeedListViewModel>();
            // Waits both for the single item and for loading to end, so the item is not replaced
            // by a later load.
            await host.Until(() => feed.FeedItems.Count == 1 && !feed.IsLoading);

            var row = Assert.IsType<FeedTradeItemViewModel>(feed.FeedItems[0]);
            Assert.Equal(bobId, row.UserId);
            Assert.Equal("EURUSD", row.Trade.MarketId);
            Assert.True(feed.HasAtLeastOneItem);

            await host.OnMain(() =>
            {
                // Builds the card as the platform would: the template selector chooses a template
                // for this row, the content is cast to View, and the binding context and parent
                // are set before the click.
                var list = host.Current.FindByName<CollectionView>("FeedList");
                var card = (View)((DataTemplateSelector)list.ItemTemplate).SelectTemplate(row, list).CreateContent();
                card.BindingContext = row;
                card.Parent = list;
                ((IButtonController)Descendants(card).OfType<ImageButton>().Single(b => ((FileImageSource)b.Source).File == "like_icon")).SendClicked();
            });
            // Liking is asynchronous, so the test waits for the count to reach 1 and then checks
            // for a stored notification owned by the trader.
            await host.Until(() => row.Trade.LikeCount == 1);
            Assert.Contains(host.Store.Locked(() => host.Store.Notifications.ToList()), n => n["OwnerId"].ToString() == bobId);
        }

        /// <summary>
        /// Flattens the logical tree depth first: each child comes before its own descendants.
        /// </summary>
        private static IEnumerable<Element> Descendants(Element element) =>
            ((IElementController)element).LogicalChildren.SelectMany(c => new[] { c }.Concat(Descendants(c)));
    }
}
