/*
 * Lists instant messaging services for contacts, with Other = 5 as the last value.
 */
namespace Obberio.UI.Core.Services.Contacts
{
    public enum InstantMessagingService
    {
        Aim = 0,
        Msn = 1,
        Yahoo = 2,
        Icq = 3,
        Jabber = 4,
        Other = 5
    }
}
