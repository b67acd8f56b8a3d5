/*
 * Declares a parameterless asynchronous command, so callers await Execute to learn that it has
 * finished.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Commands;

public interface ILoginCommand
{
    Task Execute();
}
