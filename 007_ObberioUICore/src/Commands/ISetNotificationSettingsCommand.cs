/*
 * Declares an async command that saves a NotificationSettingsModel, the same type
 * INotificationSettingsQuery returns.
 */
using System.Threading.Tasks;
using Obberio.UI.Core.Views.Account.Settings;

namespace Obberio.UI.Core.Commands
{
    public interface ISetNotificationSettingsCommand
    {
        Task Execute(NotificationSettingsModel settingsModel);
    }
}
