/*
 * Lists contact email kinds; here Home is 0, whereas in AddressType Work is 0.
 */
namespace Obberio.UI.Core.Services.Contacts
{
    public enum EmailType
    {
        Home = 0,
        Work = 1,
        Other = 2
    }
}
