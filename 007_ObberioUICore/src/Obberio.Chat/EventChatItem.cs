using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;

namespace Obberio.Chat
{
    /// <summary>
    /// A group event (left, became admin, created, new icon, removed); Object is the user it is
    /// about when that is not the sender.
    /// </summary>
    public class EventChatItem : ChatItem
    {
        public EnuEventMsgType EventMsgType { get; set; }
        public DeUserCompact Object { get; set; }

        public override T Accept<T>(IChatItemVisitor<T> visitor) => visitor.Visit(this);
    }
}
