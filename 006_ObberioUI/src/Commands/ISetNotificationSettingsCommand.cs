/*
 * Declares an asynchronous command that accepts a NotificationSettingsModel, the same model type
 * that INotificationSettingsQuery emits.
 */
using System.Threading.Tasks;
using Obberio.UI.Views.Account.Settings;
using Obberio.UI.Core.Views.Account.Settings;

namespace Obberio.UI.Commands;

public interface ISetNotificationSettingsCommand
{
    Task Execute(NotificationSettingsModel settingsModel);
}
