/*
 * Declares an async command that marks one notification, given by id, as read.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface IReadNotificationCommand
    {
        Task Execute(string notificationId);
    }
}
