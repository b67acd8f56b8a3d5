/*
 * Base class for push notification handlers. For each group key it keeps every message text shown
 * so far, and it posts one notification per group that lists all of them once there is more than
 * one. Subclasses call CreatePendingIntent to build the tap action that reopens MainActivity with
 * extras, then call AddNotification to record and post. The message history and large icon are
 * static, so every subclass instance shares them, and the static Clear cancels all notifications
 * and forgets the history.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using AndroidX.Core.Content;
using Java.Util.Concurrent;
using Java.Util.Concurrent.Atomic;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Firebase.Messaging;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Droid.Services.Push
{
    public class AndroidNotificationManager
    {
        /// <summary>
        /// Each group posts under its own tag with this one shared ID. A new message for a group
        /// therefore replaces that group's earlier notification instead of adding another.
        /// </summary>
        private const int GroupNotificationId = -1000;

        /// <summary>
        /// Maps each group key to its message texts in arrival order.
        /// </summary>
        private static ConcurrentDictionary<string, List<string>> _notificationsByGroup;

        private static Bitmap _largeIcon;

        static AndroidNotificationManager()
        {
            _largeIcon = BitmapFactory.DecodeResource(global::Android.App.Application.Context.Resources, Resource.Mipmap.icon);
            _notificationsByGroup = new ConcurrentDictionary<string, List<string>>();
        }

        protected void AddNotification(string groupedById, string title, string message, PendingIntent pendingIntent, string channelId = null)
        {
            AddNotification(groupedById, message);
            var manager = NotificationManager.FromContext(Android.App.Application.Context);

            // A null or empty channel ID falls back to the primary channel.
            if (string.IsNullOrEmpty(channelId))
            {
                channelId = Resources.NotificationChannelPrimary_Id;
            }

            Notification.Builder builder = CreateNotificationBuilder(channelId)
                .SetLargeIcon(_largeIcon)
                .SetSmallIcon(Resource.Drawable.obberio)
                .SetColor(ContextCompat.GetColor(Android.App.Application.Context, Resource.Color.colorPrimary))
                .SetAutoCancel(true)
                .SetVisibility(NotificationVisibility.Public)
                .SetDefaults(NotificationDefaults.All)
                .SetContentTitle(title)
                .SetContentText(message);

            if (pendingIntent != null)
            {
                builder.SetContentIntent(pendingIntent);
            }

            var notifications = GetNotifications(groupedById);

            // With one message, the plain content text is enough. From the second message on, an
            // inbox style lists every stored line under the title; for example, after messages A
            // and B the notification shows both lines.
            if (notifications.Count > 1)
            {
                Notification.InboxStyle inboxStyle = new Notification.InboxStyle().SetBigContentTitle(title);
                foreach (var item in notifications)
                {
                    inboxStyle.AddLine(item);
                }

                builder.SetStyle(inboxStyle);
            }

            var notification = builder.Build();

            manager.Notify(groupedById, GroupNotificationId, notification);
        }

        protected PendingIntent CreatePendingIntent(Dictionary<string, string> extra, string action)
        {
            var intent = new Intent(Android.App.Application.Context, typeof(MainActivity));
            intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
            intent.PutExtra("notification", "true");

            // extra must not be null, because its keys are enumerated. Android treats intents with
            // the same action and target as equal whatever their extras. Combined with request
            // code 0 and UpdateCurrent, such intents share one PendingIntent whose extras are
            // replaced by the latest, so callers pass a distinct action per group or trade to keep
            // them apart.
            foreach (var item in extra.Keys)
            {
                intent.PutExtra(item, extra[item]);
            }

            if (!string.IsNullOrEmpty(action))
            {
                intent.SetAction(action);
            }

            return PendingIntent.GetActivity(Android.App.Application.Context, 0, intent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable);
        }

        private void AddNotification(string groupId, string message)
        {
            // Starts a one-item list for a new group or appends to the group's existing list.
            _notificationsByGroup.AddOrUpdate(groupId,
                k =>
                {
                    List<string> newGroup = new List<string>();
                    newGroup.Add(message);
                    return newGroup;
                },
                (k, v) =>
                {
                    v.Add(message);
                    return v;
                });
        }

        private List<string> GetNotifications(string groupId)
        {
            // An unknown group yields a new empty list that is not stored.
            _notificationsByGroup.TryGetValue(groupId, out var list);
            return list ?? new List<string>();
        }

        public static void Clear()
        {
            var manager = NotificationManager.FromContext(Android.App.Application.Context);
            manager.CancelAll();
            _notificationsByGroup.Clear();
        }

        private Notification.Builder CreateNotificationBuilder(string channelId)
        {
            // Android 8.0 (API 26) and later take a channel ID on the builder, and older versions
            // use the constructor without a channel.
            return Build.VERSION.SdkInt >= BuildVersionCodes.O
                                ? new Notification.Builder(Android.App.Application.Context, channelId)
                                : new Notification.Builder(Android.App.Application.Context);
        }
    }
}
