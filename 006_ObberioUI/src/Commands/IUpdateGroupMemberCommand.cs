/*
 * Changes a single member's role within the given group.
 */
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Commands;

public interface IUpdateGroupMemberCommand
{
    Task Execute(string groupId, GroupMember member);
}
