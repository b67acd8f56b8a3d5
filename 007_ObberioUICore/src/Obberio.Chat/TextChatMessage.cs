/*
 * A plain text message of a group chat; Body holds its text.
 */
namespace Obberio.Chat
{
    public class TextChatMessage : ChatItem
    {
        public string Body { get; set; }

        public override T Accept<T>(IChatItemVisitor<T> visitor) => visitor.Visit(this);
    }
}
