/*
 * A chat message for an event, carrying the event type and its display text.
 */
using Obberio.Domain.DomainEntities.GroupChat.Bases;
using Obberio.Domain.Enums;

namespace Obberio.Domain.DomainEntities.GroupChat
{
    public class DeEventMsg : BaseChatMsg
    {
        public EnuEventMsgType EventMsgType { get; set; }

        public string Text { get; set; }
    }
}
