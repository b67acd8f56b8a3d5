/*
 * Declares an asynchronous command that takes the same AutoCopyModel type that
 * ICreateAutoCopyCommand accepts and IAutoCopyQuery emits.
 */
using System.Threading.Tasks;
using Obberio.UI.Models;

namespace Obberio.UI.Commands;

public interface IUpdateAutoCopyCommand
{
    Task Execute(AutoCopyModel model);
}
