/*
 * Declares an async command that updates one DeUserCompact member in the group with the given id.
 */
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Core.Commands
{
    public interface IUpdateGroupMemberCommand
    {
        Task Execute(string groupId, DeUserCompact member);
    }
}
