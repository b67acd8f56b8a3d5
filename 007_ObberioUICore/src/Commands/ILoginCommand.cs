/*
 * Declares an async login that takes a username and a verification code.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface ILoginCommand
    {
        Task Execute(string username, string verificationCode);
    }
}
