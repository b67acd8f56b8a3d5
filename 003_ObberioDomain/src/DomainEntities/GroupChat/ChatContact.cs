/*
 * Pairs a contact id with an AuthKey string; either may be null.
 */
namespace Obberio.Domain.DomainEntities.GroupChat
{
    public class ChatContact
    {
        public string Id { get; set; }

        public string AuthKey { get; set; }
    }
}
