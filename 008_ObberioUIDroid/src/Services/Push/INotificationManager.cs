/*
 * Contract for turning Firebase push messages into notifications and handling Android intents.
 */
using Android.Content;
using Firebase.Messaging;


namespace Obberio.UI.Droid.Services.Push
{
    public interface INotificationManager
    {
        void AddNotification(RemoteMessage remoteMessage);

        void HandleIntent(Intent intent);
    }
}
