/*
 * Lists contact phone kinds with explicit values, from Home = 0 to Other = 6.
 */
namespace Obberio.UI.Core.Services.Contacts
{
    public enum PhoneType
    {
        Home = 0,
        HomeFax = 1,
        Work = 2,
        WorkFax = 3,
        Pager = 4,
        Mobile = 5,
        Other = 6
    }
}
