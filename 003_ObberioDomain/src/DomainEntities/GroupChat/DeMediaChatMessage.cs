/*
 * A chat message that carries media as a token string, together with its image type.
 */
using Obberio.Domain.DomainEntities.GroupChat.Bases;
using Obberio.Domain.Enums;

namespace Obberio.Domain.DomainEntities.GroupChat
{
    public class DeMediaChatMessage : BaseChatMsg
    {
        public string MediaToken { get; set; }

        public EnuImageType MediaType { get; set; }
    }
}
