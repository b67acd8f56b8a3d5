/*
 * Address categories; Other is declared last, so a kind inserted before it would shift Other's
 * numeric value.
 */
namespace Obberio.UI.Services.Contacts;

public enum AddressType
{
	Work,
	Home,
	Other
}
