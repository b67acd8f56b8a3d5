/*
 * Declares an async profile update that takes a user id plus seven text fields, from first name
 * through display name.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core
{
    public interface IUpdateProfileCommand
    {
        Task Execute(string userId, string firstName, string lastName, string bio, string website, string location, string linkedInName, string displayName);
    }
}
