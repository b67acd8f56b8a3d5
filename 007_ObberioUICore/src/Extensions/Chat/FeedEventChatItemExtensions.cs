/*
 * Converts the feed event models of a group's message list into chat items. Each public method
 * builds a specific item: a text or media message, a trade item for a trade or an order, or a join
 * or event item for an activity. It then passes the item through Fill, which copies the shared id,
 * sender, sender names and event time. ToTradeStatus turns an EventDescription into the status
 * shown on trade and order items.
 */
using System;
using System.Collections.Generic;
using Obberio.Chat;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.Domain.Enums;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;

namespace Obberio.UI.Core.Extensions.Chat
{
    /// <summary>
    /// A group's message events (api/groups/{id}/messages) as chat items.
    /// </summary>
    public static class FeedEventChatItemExtensions
    {
        public static ChatItem ToCommentChatItem(this CommentFeedEventModel model) =>
            Fill(new TextChatMessage { Body = model.Text }, model);

        public static ChatItem ToMediaChatItem(this MediaFeedEventModel model) =>
            Fill(new MediaChatMessage { Token = model.MediaToken, MediaType = model.MediaType }, model);

        /// <summary>
        /// TradeUpdateStatus and the trade's TradeStatus both come from the same EventDescription.
        /// The direction is copied through its integer value, so the two direction enums must keep
        /// matching numbers. The close time is the event time only when a close price is present;
        /// otherwise it stays null.
        /// </summary>
        public static ChatItem ToTradeChatItem(this TradeFeedEventModel model) =>
            Fill(new TradeChatItem
            {
                TradeUpdateStatus = ToTradeStatus(model.EventDescription),
                Trade = new DeTrade
                {
                    TradeId = model.TradeId,
                    MarketId = model.MarketId,
                    MarketName = model.MarketName,
                    TradeDirection = (EnuTradeDirection)(int)model.TradeDirection,
                    TradeStatus = ToTradeStatus(model.EventDescription),
                    Quantity = model.Quantity,
                    OpenPrice = model.OpenPrice,
                    OpenDateTimeUtc = model.EventTimeUtc,
                    ClosePrice = model.ClosePrice,
                    CloseDateTimeUtc = model.ClosePrice.HasValue ? model.EventTimeUtc : (DateTime?)null,
                    Stop = model.StopPrice.HasValue ? new StopModel { TriggerPrice = model.StopPrice.Value } : null,
                    Limit = model.LimitPrice.HasValue ? new LimitModel { TriggerPrice = model.LimitPrice.Value } : null,
                    RealisedProfitOrLoss = model.RealisedPnL,
                    RealisedPoints = model.RealisedPoints,
                    CurrencyCode = model.CurrencyCode,
                    QuantityConversionFactor = model.QuantityConversionFactor,
                    BetPer = model.BetPer,
                    IsDemo = model.IsDemo,
                    CopiedCopyCount = model.CopiedCounter,
                    InverseCount = model.InverseCount,
                    CommentCount = model.CommentCount,
                    LikeCount = model.LikeCount,
                    ExecutionProvider = model.ExecutionProvider,
                    ProductType = model.ProductType
                }
            }, model);

        /// <summary>
        /// An order is shown as a DeTrade as well. The order id fills TradeId, the trigger price
        /// becomes OrderPrice and the event time becomes OrderTimestamp, and no open, close or
        /// profit fields are set.
        /// </summary>
        public static ChatItem ToOrderChatItem(this OrderFeedEventModel model) =>
            Fill(new TradeChatItem
            {
                TradeUpdateStatus = ToTradeStatus(model.EventDescription),
                Trade = new DeTrade
                {
                    TradeId = model.OrderId,
                    MarketId = model.MarketId,
                    MarketName = model.MarketName,
                    TradeDirection = (EnuTradeDirection)(int)model.TradeDirection,
                    TradeStatus = ToTradeStatus(model.EventDescription),
                    Quantity = model.Quantity,
                    OrderPrice = model.TriggerPrice,
                    OrderTimestamp = model.EventTimeUtc,
                    Stop = model.StopPrice.HasValue ? new StopModel { TriggerPrice = model.StopPrice.Value } : null,
                    Limit = model.LimitPrice.HasValue ? new LimitModel { TriggerPrice = model.LimitPrice.Value } : null,
                    TriggeredExternalId = model.TriggeredExternalId,
                    CurrencyCode = model.CurrencyCode,
                    QuantityConversionFactor = model.QuantityConversionFactor,
                    BetPer = model.BetPer,
                    IsDemo = model.IsDemo,
                    CopiedCopyCount = model.CopiedCounter,
                    InverseCount = model.InverseCount,
                    CommentCount = model.CommentCount,
                    LikeCount = model.LikeCount,
                    ExecutionProvider = model.ExecutionProvider,
                    ProductType = model.ProductType
                }
            }, model);

        /// <summary>
        /// An added member becomes a join; the other activities an event about the sender, or
        /// about the associated user where there is one.
        /// </summary>
        public static ChatItem ToEventChatItem(this ActivityFeedEventModel model)
        {
            // The event names its own user; another associated user is known by id only.
            var named = model.AssociatedUserId == model.UserId;
            // A null or empty AssociatedUserId gives no associated user. For example, a sender
            // adding another user yields a DeUserCompact with that user's id and null FirstName
            // and Surname.
            var associated = string.IsNullOrEmpty(model.AssociatedUserId)
                ? null
                : new DeUserCompact { UserId = model.AssociatedUserId, FirstName = named ? model.FirstName : null, Surname = named ? model.LastName : null };

            if (model.ActivityType == ActivityType.AddMember)
            {
                // An AddMember event without an associated user returns null instead of an item,
                // so callers must handle a null result.
                return associated == null ? null : Fill(new JoinChatItem { Members = new List<DeUserCompact> { associated } }, model);
            }

            // The event message type is the activity type's number plus one, so activity value 0
            // becomes message type 1, and the enums must keep that offset. Object is null when
            // there is no associated user.
            return Fill(new EventChatItem { EventMsgType = (EnuEventMsgType)((int)model.ActivityType + 1), Object = associated }, model);
        }

        private static EnuTradeStatus ToTradeStatus(EventDescription description)
        {
            // Open and Triggered are mapped by hand. Any other description maps to the
            // EnuTradeStatus of the same name, and a name with no match falls back to TradeShared.
            switch (description)
            {
                case EventDescription.Open: return EnuTradeStatus.Opened;
                case EventDescription.Triggered: return EnuTradeStatus.OrderTriggered;
                default: return Enum.TryParse(description.ToString(), out EnuTradeStatus status) ? status : EnuTradeStatus.TradeShared;
            }
        }

        private static ChatItem Fill(ChatItem item, FeedEventModel model)
        {
            // Fill sets only the fields every feed event shares and returns the same instance, so
            // each caller stays one expression. From carries the user id alone; the names go into
            // FromFirstName and FromLastName.
            item.Id = model.Id;
            item.From = new ChatContact { Id = model.UserId };
            item.FromFirstName = model.FirstName;
            item.FromLastName = model.LastName;
            item.Timestamp = model.EventTimeUtc;
            return item;
        }
    }
}
