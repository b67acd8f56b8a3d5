/*
 * Lists contact address kinds with explicit values, starting at Work = 0.
 */
namespace Obberio.UI.Core.Services.Contacts
{
    public enum AddressType
    {
        Work = 0,
        Home = 1,
        Other = 2
    }
}
