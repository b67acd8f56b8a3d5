/*
 * Declares an asynchronous command whose only input is a whole AutoCopyModel.
 */
using System.Threading.Tasks;
using Obberio.UI.Models;

namespace Obberio.UI.Commands;

public interface ICreateAutoCopyCommand
{
    Task Execute(AutoCopyModel model);
}
