/*
 * One Visit per chat item subtype; each item's Accept picks the overload.
 */
namespace Obberio.Chat
{
    public interface IChatItemVisitor<out T>
    {
        T Visit(TextChatMessage item);
        T Visit(MediaChatMessage item);
        T Visit(TradeChatItem item);
        T Visit(EventChatItem item);
        T Visit(JoinChatItem item);
    }
}
