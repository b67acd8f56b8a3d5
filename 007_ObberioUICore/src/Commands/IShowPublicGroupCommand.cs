/*
 * Declares an async command that shows the public group with the given id.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface IShowPublicGroupCommand
    {
        Task Execute(string groupId);
    }
}
