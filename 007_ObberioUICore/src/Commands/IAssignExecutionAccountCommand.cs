/*
 * Declares a parameterless asynchronous command for assigning an execution account.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface IAssignExecutionAccountCommand
    {
        Task Execute();
    }           
}
