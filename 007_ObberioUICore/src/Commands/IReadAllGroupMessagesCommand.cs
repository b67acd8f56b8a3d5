/*
 * Declares an async command that takes a group id and a displayedToId to mark the group's messages
 * as read.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface IReadAllGroupMessagesCommand
    {
        Task Execute(string groupId, string displayedToId);
    }
}
