/*
 * Declares an async command that creates an auto copy from an AutoCopyModel.
 */
using System.Threading.Tasks;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Commands
{
    public interface ICreateAutoCopyCommand
    {
        Task Execute(AutoCopyModel model);
    }
}
