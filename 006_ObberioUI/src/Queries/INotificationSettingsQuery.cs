/*
 * Observes a NotificationSettingsModel, the same type that ISetNotificationSettingsCommand
 * accepts, so reads and writes share one model.
 */
using System;
using Obberio.UI.Views.Account.Settings;
using Obberio.UI.Core.Views.Account.Settings;

namespace Obberio.UI.Queries;

public interface INotificationSettingsQuery
{
    IObservable<NotificationSettingsModel> Get();
}
