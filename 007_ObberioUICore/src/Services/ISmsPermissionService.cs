/*
 * Declares a synchronous check of SMS permission that returns a bool.
 */
namespace Obberio.UI.Core.Services
{
    public interface ISmsPermissionService
    {
        bool CheckPermission();
    }
}
