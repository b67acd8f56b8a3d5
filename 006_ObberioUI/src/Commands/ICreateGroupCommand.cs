/*
 * Creates a group with members and a restriction type, returning its id.
 */
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Commands;

public interface ICreateGroupCommand
{
    Task<string> Execute(string groupName, string description, List<GroupMember> members, string selectedGroupType);
}
