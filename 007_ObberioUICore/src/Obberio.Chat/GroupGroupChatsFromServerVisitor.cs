/*
 * Maps each kind of server chat item to its app counterpart through the visitor's double dispatch.
 * Each Visit builds the type-specific message, and Fill then adds the sender, both timestamps, the
 * message type and the Imported read state.
 */
using Obberio.Domain.DomainEntities;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.Domain.DomainEntities.GroupChat.Bases;
using Obberio.Domain.DomainEntities.GroupChat.Interfaces;
using Obberio.Domain.Enums;

namespace Obberio.Chat
{
    /// <summary>
    /// Turns the server's chat items into the app's chat items, as received (Imported). A join
    /// gives null: the caller expands it into one event per member.
    /// </summary>
    public class GroupGroupChatsFromServerVisitor : IChatItemVisitor<IChatItem>
    {
        public IChatItem Visit(TextChatMessage item) =>
            Fill(new DeTextMsg { TextMsg = item.Body }, item, ChatMsgType.Text);

        /// <summary>
        /// A media type that does not parse as an integer, null included, falls back to Jpg.
        /// </summary>
        public IChatItem Visit(MediaChatMessage item) =>
            Fill(new DeMediaChatMessage
            {
                MediaToken = item.Token,
                MediaType = int.TryParse(item.MediaType, out var type) ? (EnuImageType)type : EnuImageType.Jpg
            }, item, ChatMsgType.Media);

        public IChatItem Visit(TradeChatItem item) =>
            Fill(new DeTradeMsg { Trade = item.Trade, TradeUpdateStatus = item.TradeUpdateStatus }, item, ChatMsgType.Trade);

        /// <summary>
        /// A DeEventMsgHasObject is built only when the event names a user; without one, a plain
        /// DeEventMsg is built.
        /// </summary>
        public IChatItem Visit(EventChatItem item) =>
            Fill(item.Object == null
                ? new DeEventMsg { EventMsgType = item.EventMsgType }
                : new DeEventMsgHasObject { EventMsgType = item.EventMsgType, Object = item.Object }, item, ChatMsgType.Event);

        /// <summary>
        /// Callers must skip the null and use ToDeEventMsg instead.
        /// </summary>
        public IChatItem Visit(JoinChatItem item) => null;

        /// <summary>
        /// The server gives a single time, so both the sending time and the received time are set
        /// from item.Timestamp.
        /// </summary>
        private static IChatItem Fill(BaseChatMsg message, ChatItem item, ChatMsgType type)
        {
            message.ChatMsgId = item.Id;
            // From may be null; the user id is then null while the names are still copied.
            message.Sender = new DeUserCompact { UserId = item.From?.Id, FirstName = item.FromFirstName, Surname = item.FromLastName };
            message.ClientMsgSendingDateTimeUtc = item.Timestamp;
            message.ServerMsgReceivedDateTimeUtc = item.Timestamp;
            message.ChatMsgType = type;
            message.ReadStatus = EnuChatMsgReadStatus.Imported;
            return message;
        }
    }
}
