/*
 * Declares a parameterless observable of the NotificationSettingsModel.
 */
using Obberio.UI.Core.Views.Account.Settings;

namespace Obberio.UI.Core.Queries
{
    public interface INotificationSettingsQuery
    {
        System.IObservable<NotificationSettingsModel> Get();
    }
}
