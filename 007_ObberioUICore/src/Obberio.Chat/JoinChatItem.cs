using System.Collections.Generic;
using Obberio.Domain.DomainEntities;

namespace Obberio.Chat
{
    /// <summary>
    /// Members added to the group; it becomes one event message per member (ToDeEventMsg).
    /// </summary>
    public class JoinChatItem : ChatItem
    {
        public List<DeUserCompact> Members { get; set; } = new List<DeUserCompact>();

        public override T Accept<T>(IChatItemVisitor<T> visitor) => visitor.Visit(this);
    }
}
