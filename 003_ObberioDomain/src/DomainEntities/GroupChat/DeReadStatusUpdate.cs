/*
 * Pairs a chat message id with a read status.
 */
using Obberio.Domain.Enums;

namespace Obberio.Domain.DomainEntities.GroupChat
{
    public class DeReadStatusUpdate
    {
        public string ChatMsgId { get; set; }

        public EnuChatMsgReadStatus ReadStatus { get; set; }

        /// <summary>
        /// There is no parameterless constructor, so both values must be supplied at creation.
        /// </summary>
        public DeReadStatusUpdate(string chatMsgId, EnuChatMsgReadStatus readStatus)
        {
            ChatMsgId = chatMsgId;
            ReadStatus = readStatus;
        }
    }
}
