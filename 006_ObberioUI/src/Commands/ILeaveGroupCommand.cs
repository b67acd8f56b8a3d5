/*
 * Removes the current user from the group with the given id.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Commands;

public interface ILeaveGroupCommand
{
    Task Execute(string groupId);
}
