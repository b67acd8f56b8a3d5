/*
 * Where a chat item sits in a sequence of messages: first, middle or last.
 */
namespace Obberio.Domain.DomainEntities.GroupChat.Interfaces
{
    public enum MessageOrder
    {
        First, Middle, Last
    }
}
