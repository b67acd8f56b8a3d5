/*
 * Declares an async command that deletes an auto copy identified by a user id.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface IDeleteAutoCopyCommand
    {
        Task Execute(string userId);
    }
}
