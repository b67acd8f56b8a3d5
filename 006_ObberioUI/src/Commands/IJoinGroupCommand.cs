/*
 * Adds the current user to the group with the given id.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Commands;

public interface IJoinGroupCommand
{
    Task Execute(string groupId);
}
