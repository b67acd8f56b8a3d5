/*
 * Declares an async command to leave the group with the given id.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface ILeaveGroupCommand
    {
        Task Execute(string groupId);
    }
}
