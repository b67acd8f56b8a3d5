/*
 * Messaging networks that a contact can name, with Other declared last at value 5.
 */
namespace Obberio.UI.Services.Contacts;

public enum InstantMessagingService
{
	Aim,
	Msn,
	Yahoo,
	Icq,
	Jabber,
	Other
}
