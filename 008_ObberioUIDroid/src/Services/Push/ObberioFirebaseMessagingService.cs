/*
 * Receives Firebase messages and token updates. Each incoming message goes to the handler the
 * factory picks, and each new token is kept in a static field that Execute later publishes through
 * the message service.
 */
using Android.App;
using Firebase.Messaging;
using Obberio.Infrastructure.IOC;
using Obberio.Infrastructure.Services;
using Obberio.UI.Core.Commands;
using Obberio.UI.Messages;
using Unity;

namespace Obberio.UI.Droid.Services.Push
{
    [Service(Exported = true)]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class ObberioFirebaseMessagingService : FirebaseMessagingService, IRegisterForPushNotificationsCommand
    {
        // This field is static so that the instance resolved from the container sees the token
        // stored by the instance Android created.
        private static string notificationToken;

        // Sends the latest token received by any instance, which stays null until OnNewToken has run.
        public void Execute()
        {
            UnityIOC.Container.Resolve<IMessageService>().Send(new PushNotificationTokenChangedMessage(notificationToken));
        }

        public override void OnMessageReceived(RemoteMessage remoteMessage)
        {
            AndroidNotificationManagerFactory.GetManager(remoteMessage).AddNotification(remoteMessage);
        }

        public override void OnNewToken(string token)
        {
            base.OnNewToken(token);

            notificationToken = token;
        }
    }
}
