/*
 * Declares an async command to join a group, given its id, its name and a coupon code.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface IJoinGroupCommand
    {
        Task Execute(string groupId, string groupName, string couponCode);
    }
}
