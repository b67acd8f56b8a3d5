/*
 * Declares an async sign-up command that takes a SignUpDetailsModel.
 */
using System.Threading.Tasks;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Commands
{
    public interface ISignUpCommand
    {
        Task Execute(SignUpDetailsModel model);
    }
}
