/*
 * Shows push messages that belong to no group or trade. All of them go under the single group key
 * generic, so they collect in one notification with no tap action.
 */
using Android.Content;
using Firebase.Messaging;

namespace Obberio.UI.Droid.Services.Push
{
    internal class GenericNotificationManager : AndroidNotificationManager, INotificationManager
    {
        public void AddNotification(RemoteMessage remoteMessage)
        {
            // With a body, the title becomes the heading and the body the text. Without a body,
            // the header becomes the heading and the title the text. If the heading is missing in
            // either case, the message is dropped.
            remoteMessage.Data.TryGetValue("body", out var messageText);

            if (!string.IsNullOrEmpty(messageText))
            {
                remoteMessage.Data.TryGetValue("title", out var title);

                if (string.IsNullOrEmpty(title))
                {
                    return;
                }
                AddNotification("generic", title, messageText, null);
                return;
            }

            remoteMessage.Data.TryGetValue("title", out var titleText);
            if (!string.IsNullOrEmpty(titleText))
            {
                remoteMessage.Data.TryGetValue("header", out var header);
                if (string.IsNullOrEmpty(header))
                {
                    return;
                }
                AddNotification("generic", header, titleText, null);
            }
        }

        public void HandleIntent(Intent intent)
        {
        }
    }
}
