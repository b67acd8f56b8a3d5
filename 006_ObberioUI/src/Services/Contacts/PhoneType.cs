/*
 * Phone number kinds, with separate fax entries for home and work; counting from Home at 0, Other
 * is 6.
 */
namespace Obberio.UI.Services.Contacts;

public enum PhoneType
{
	Home,
	HomeFax,
	Work,
	WorkFax,
	Pager,
	Mobile,
	Other
}
