/*
 * Updates a group's details and the current user's mute setting together.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Commands;

public interface IUpdateGroupCommand
{
    Task Execute(string groupId, string groupName, string description, bool isMuted, bool hasNewPicture, string selectedGroupRestrictionType);
}
