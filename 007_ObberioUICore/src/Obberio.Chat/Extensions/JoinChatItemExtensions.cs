using System.Collections.Generic;
using System.Linq;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.Domain.Enums;

namespace Obberio.Chat.Extensions
{
    /// <summary>
    /// Expands a server join item into the app's stored event messages.
    /// </summary>
    public static class JoinChatItemExtensions
    {
        /// <summary>
        /// One "added" event per member, each with its own id (the item's id and the member's).
        /// </summary>
        public static IEnumerable<DeEventMsg> ToDeEventMsg(this JoinChatItem item)
        {
            // Two members give two events, with ids like "<item id>_<member id>". All of them
            // share the join's sender and timestamp, and each member becomes the Object of its own
            // event.
            return item.Members.Select(member => new DeEventMsgHasObject
            {
                ChatMsgId = item.Id + "_" + member.UserId,
                Sender = new DeUserCompact { UserId = item.From?.Id, FirstName = item.FromFirstName, Surname = item.FromLastName },
                ClientMsgSendingDateTimeUtc = item.Timestamp,
                ServerMsgReceivedDateTimeUtc = item.Timestamp,
                ChatMsgType = ChatMsgType.Event,
                ReadStatus = EnuChatMsgReadStatus.Imported,
                EventMsgType = EnuEventMsgType.Added,
                Object = member
            });
        }
    }
}
