/*
 * Declares an async check of whether a phone number is already registered.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Queries
{
    public interface IPhoneNumberQuery
    {
        Task<bool> IsAlreadyRegistered(string phoneNumber);
    }
}
