using System;
using Obberio.Domain.DomainEntities.GroupChat;

namespace Obberio.Chat
{
    /// <summary>
    /// A message or event of a group chat as the server gives it; a visitor turns it into the
    /// app's chat item.
    /// </summary>
    public abstract class ChatItem
    {
        public string Id { get; set; }
        public string ChatId { get; set; }
        public ChatContact From { get; set; }
        public string FromFirstName { get; set; }
        public string FromLastName { get; set; }
        public DateTime Timestamp { get; set; }

        public abstract T Accept<T>(IChatItemVisitor<T> visitor);
    }
}
