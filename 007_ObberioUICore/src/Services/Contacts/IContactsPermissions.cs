/*
 * Declares an async check of whether contacts permissions are held.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Services.Contacts
{
    public interface IContactsPermissions
    {
        Task<bool> HasPermissions();
    }   
}
