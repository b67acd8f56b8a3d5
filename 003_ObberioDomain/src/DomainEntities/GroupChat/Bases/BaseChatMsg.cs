/*
 * Abstract base for chat items. It holds the message id, sender, client and server UTC timestamps,
 * message type, read status and recency.
 */
using System;
using Obberio.Domain.DomainEntities.GroupChat.Interfaces;
using Obberio.Domain.Enums;

namespace Obberio.Domain.DomainEntities.GroupChat.Bases
{
    public abstract class BaseChatMsg : IChatItem
    {
        public string ChatMsgId { get; set; }

        public DeUserCompact Sender { get; set; }

        public DateTime? ClientMsgSendingDateTimeUtc { set; get; }

        public DateTime? ServerMsgReceivedDateTimeUtc { get; set; }

        public ChatMsgType ChatMsgType { get; set; }

        public EnuChatMsgReadStatus ReadStatus { get; set; }

        /// <summary>
        /// Nullable, and the explicit null initialiser matches the default, so an unset message has
        /// no order.
        /// </summary>
        public MessageOrder? MessageOrder { get; set; } = null;

        public bool IsRecent { get; set; }
    }
}
