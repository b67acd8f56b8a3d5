using System;
using Obberio.Domain.Enums;

namespace Obberio.Domain.DomainEntities.GroupChat.Interfaces
{
    /// <summary>
    /// Defines a chat item - a message or an event message for a group chat.
    /// </summary>
    public interface IChatItem
    {
        string ChatMsgId { get; set; }

        DeUserCompact Sender { get; set; }

        /// <summary>
        /// Client sending time and server receive time are kept separately, and either one may be
        /// null.
        /// </summary>
        DateTime? ClientMsgSendingDateTimeUtc { get; set; }

        DateTime? ServerMsgReceivedDateTimeUtc { get; set; }

        ChatMsgType ChatMsgType { get; set; }

        EnuChatMsgReadStatus ReadStatus { get; set; }

        /// <summary>
        /// Null when the item's position within a run of messages is not set.
        /// </summary>
        MessageOrder? MessageOrder { get; set; }

        bool IsRecent { get; set; }
    }
}
