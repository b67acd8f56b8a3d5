/*
 * Declares a parameterless asynchronous command; no profile identifier is passed to Execute.
 */
using System.Threading.Tasks;

namespace Obberio.UI;

public interface IDeleteProfileCommand
{
    Task Execute();
}
