/*
 * Lists contact organization kinds: Work = 0 and Other = 1.
 */
namespace Obberio.UI.Core.Services.Contacts
{
    public enum OrganizationType
    {
        Work = 0,
        Other = 1
    }
}
