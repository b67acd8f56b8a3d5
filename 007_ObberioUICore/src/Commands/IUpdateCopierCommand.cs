/*
 * Declares an async command that saves a CopierModel, the same type ICopierQuery returns.
 */
using System.Threading.Tasks;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Commands
{
    public interface IUpdateCopierCommand
    {
        Task Execute(CopierModel model);
    }
}
