/*
 * Declares an async group-creation command taking a name, description, members, GroupType,
 * leaderboard flag and a selected type string; its task yields a string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;

namespace Obberio.UI.Core.Commands
{
    public interface ICreateGroupCommand
    {
        Task<string> Execute(string groupName, string description, List<DeUserCompact> members, 
            GroupType groupType, bool hasLeaderboard, string selectedGroupType);
    }
}
