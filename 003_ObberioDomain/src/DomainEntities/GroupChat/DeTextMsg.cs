/*
 * A chat message whose content is a single text string.
 */
using Obberio.Domain.DomainEntities.GroupChat.Bases;

namespace Obberio.Domain.DomainEntities.GroupChat
{
    public class DeTextMsg : BaseChatMsg
    {
        public string TextMsg { get; set; }
    }
}
