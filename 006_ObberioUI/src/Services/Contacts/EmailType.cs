/*
 * Email categories declared with Home first, whereas AddressType declares Work first, so Work is 1
 * here but 0 there.
 */
namespace Obberio.UI.Services.Contacts;

public enum EmailType
{
	Home,
	Work,
	Other
}
