/*
 * Lists contact relationship kinds: SignificantOther = 0, Child = 1 and Other = 2.
 */
namespace Obberio.UI.Core.Services.Contacts
{
    public enum RelationshipType
    {
        SignificantOther = 0,
        Child = 1,
        Other = 2
    }
}
