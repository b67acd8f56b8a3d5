/*
 * Declares a parameterless async command that unlinks the execution account.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface IUnlinkExecutionAccountCommand
    {
        Task Execute();
    }
}
