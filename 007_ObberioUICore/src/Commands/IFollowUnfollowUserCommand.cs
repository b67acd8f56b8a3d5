/*
 * Declares one async command for both directions, with the follow flag choosing whether the user
 * id is followed or unfollowed.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface IFollowUnfollowUserCommand
    {
        Task Execute(string userId, bool follow);
    }
}
