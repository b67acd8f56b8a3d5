/*
 * Declares an async request for a verification code, where isEmail is false when the caller leaves
 * it out.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface IRequestVerificationCodeCommand
    {
        Task Execute(string username, bool isEmail = false);
    }
}
