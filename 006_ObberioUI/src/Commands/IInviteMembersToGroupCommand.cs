/*
 * Adds the given members, each with a role, to an existing group.
 */
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Commands;

public interface IInviteMembersToGroupCommand
{
    Task Execute(string groupId, IEnumerable<GroupMember> members);
}
