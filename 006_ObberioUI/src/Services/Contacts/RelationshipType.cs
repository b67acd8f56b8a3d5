/*
 * Relationship kinds for a contact; SignificantOther is 0, which is the default value of this
 * enum.
 */
namespace Obberio.UI.Services.Contacts;

public enum RelationshipType
{
	SignificantOther,
	Child,
	Other
}
