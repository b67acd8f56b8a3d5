/*
 * Declares an async command that invites a list of DeUserCompact members into the group with the
 * given id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Core.Commands
{
    public interface IInviteMembersToGroupCommand
    {
        Task Execute(string groupId, List<DeUserCompact> members);   
    }
}
