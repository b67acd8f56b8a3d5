/*
 * Turns the JSON body of a group messages response into chat items: FeedEventConverter
 * deserializes each element as a concrete feed event model, and a type switch maps each model to
 * its chat item with the matching extension method, keeping server order.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Obberio.Chat;
using Obberio.UI.Core.Converters;
using Obberio.UI.Core.Extensions.Chat;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Queries
{
    public class GroupMessagesChatItemParser : IGroupMessagesChatItemParser
    {
        /// <summary>
        /// Shares the date handling of the common serializer settings so timestamps are read the
        /// same way as elsewhere, and adds the converter that picks each event's concrete type.
        /// </summary>
        static readonly JsonSerializerSettings serializerSettings = new JsonSerializerSettings
        {
            DateFormatHandling = Serializer.Settings.DateFormatHandling,
            Converters = new[] { new FeedEventConverter() }
        };

        public IEnumerable<ChatItem> Parse(string value)
        {
            ChatItem chatItem;
            var list = new List<ChatItem>();
            var feedEvents = JsonConvert.DeserializeObject<List<FeedEventModel>>(value, serializerSettings);

            foreach (var feedEvent in feedEvents)
            {
                // The first matching case wins; an event of any other type is skipped without
                // error, and an activity event whose mapping yields null is dropped.
                switch (feedEvent)
                {
                    case TradeFeedEventModel tradeFeedEvent:
                        chatItem = tradeFeedEvent.ToTradeChatItem();
                        list.Add(chatItem);
                        break;
                    case OrderFeedEventModel orderFeedEvent:
                        chatItem = orderFeedEvent.ToOrderChatItem();
                        list.Add(chatItem);
                        break;
                    case CommentFeedEventModel commentFeedEvent:
                        chatItem = commentFeedEvent.ToCommentChatItem();
                        list.Add(chatItem);
                        break;
                    case MediaFeedEventModel mediaFeedEvent:
                        chatItem = mediaFeedEvent.ToMediaChatItem();
                        list.Add(chatItem);
                        break;
                    case ActivityFeedEventModel activityFeedEvent:
                        chatItem = activityFeedEvent.ToEventChatItem();
                        if (chatItem != null)
                        {
                            list.Add(chatItem);
                        }
                        break;
				}
            }

            return list;
        }
    }
}
