/*
 * Declares a parameterless asynchronous command that returns a Task for callers to await.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Commands;

public interface ILogoutCommand
{
    Task Execute();
}
