/*
 * Removes each listed user id from the given group.
 */
namespace Obberio.UI.Commands;

public interface IRemoveMembersFromGroupCommand
{
    Task Execute(string groupId, IEnumerable<string> members);
}
