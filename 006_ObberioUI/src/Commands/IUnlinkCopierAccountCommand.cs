/*
 * Declares a parameterless asynchronous command; Execute takes no copier or account identifier.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Commands;

public interface IUnlinkCopierAccountCommand
{
    Task Execute();
}
