/*
 * Declares a parameterless async logout command.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface ILogoutCommand
    {
        Task Execute();
    }
}
