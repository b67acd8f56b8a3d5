/*
 * Declares an async command that updates an auto copy from an AutoCopyModel, the same type
 * ICreateAutoCopyCommand takes.
 */
using System.Threading.Tasks;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Commands
{
    public interface IUpdateAutoCopyCommand
    {
        Task Execute(AutoCopyModel model);
    }
}
