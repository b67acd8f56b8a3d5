/*
 * Declares an async command that removes a list of DeUserCompact members from the group with the
 * given id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Core.Commands
{
    public interface IRemoveMembersFromGroupCommand
    {
        Task Execute(string groupId, List<DeUserCompact> members);
    }
}
