namespace Obberio.UI.Services.Contacts;

/// <summary>
/// Two organization kinds: by declaration order, Work is 0 and Other is 1.
/// </summary>
public enum OrganizationType
{
	Work,
	Other
}
