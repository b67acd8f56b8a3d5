/*
 * Handles chat group pushes. It stacks them per group ID under the group name, with a tap intent
 * that carries the group ID and name. When such an intent comes back, it clears all notifications
 * and opens that group's chat.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Firebase.Messaging;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Core.Services;
using Unity;
using Xamarin.Forms;

namespace Obberio.UI.Droid.Services.Push
{
    internal class GroupNotificationManager : AndroidNotificationManager, INotificationManager
    {
        public void AddNotification(RemoteMessage remoteMessage)
        {
            remoteMessage.Data.TryGetValue("body", out var messageText);
            remoteMessage.Data.TryGetValue("groupId", out var groupId);
            remoteMessage.Data.TryGetValue("groupName", out var groupName);
            remoteMessage.Data.TryGetValue("channelId", out var channelId);

            // Both groupId and groupName are required, but the body is not checked.
            if (string.IsNullOrEmpty(groupId) || string.IsNullOrEmpty(groupName))
            {
                return;
            }

            Dictionary<string, string> extra = new Dictionary<string, string>
            {
                { "groupId", groupId },
                { "groupName", groupName }
            };

            // A per-group action such as group/42 keeps each group's PendingIntent distinct, which
            // extras alone do not.
            string action = $"group/{groupId}";
            PendingIntent pending = CreatePendingIntent(extra, action);
            AddNotification(groupId, groupName, messageText, pending, channelId);
        }

        void INotificationManager.HandleIntent(Intent intent)
        {
            var groupId = intent.GetStringExtra("groupId");

            if (groupId == null)
            {
                return;
            }
            // Clear cancels every notification, not only this group's, and resets all stored
            // message lists.
            Clear();

            var groupName = intent.GetStringExtra("groupName");

            // The null checks below turn navigation into a completed task when the service is
            // null.
            var navigationService = UnityIOC.Container.Resolve<INavigationService>();

            //Navigation must run on the MainThread to prevent crashes
            Device.BeginInvokeOnMainThread(async () => await (navigationService?.NavigateToGroupChat(groupId, groupName) ?? Task.CompletedTask));
        }
    }
}
