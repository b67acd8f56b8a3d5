using UIKit;
using UserNotifications;

namespace Obberio.UI.Commands;

/// <summary>
/// iOS: makes UserNotificationCenterDelegate the handler of tapped notifications and registers the app for
/// remote notifications; the device token comes back through AppDelegate.RegisteredForRemoteNotifications.
/// </summary>
public class RegisterForPushNotificationsCommand : IRegisterForPushNotificationsCommand
{
    public void Execute()
    {
        UNUserNotificationCenter.Current.Delegate = new UserNotificationCenterDelegate();
        UIApplication.SharedApplication.RegisterForRemoteNotifications();
    }
}
