/*
 * Declares an async group update covering name, description, GroupType, mute, leaderboard and
 * new-picture flags, and a restriction type string, all passed together in one call.
 */
using System.Threading.Tasks;
using Obberio.Domain.Enums;

namespace Obberio.UI.Core.Commands
{
    public interface IUpdateGroupCommand
    {
        Task Execute(string groupId,
                     string groupName,
                     string description,
                     GroupType groupType,
                     bool isMuted,
                     bool hasLeaderboard,
                     bool hasNewPicture,
                     string selectedGroupRestrictionType);
    }
}
