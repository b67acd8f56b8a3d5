/*
 * Returns the display text for a group-chat event message.
 */
namespace Obberio.Domain.DomainEntities.GroupChat
{
    public interface IEventMessageProvider
    {
        string GetMessageText(DeEventMsg message);
    }
}
