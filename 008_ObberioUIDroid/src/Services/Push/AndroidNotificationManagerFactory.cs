/*
 * Chooses the handler for an incoming push or a tapped-notification intent by which keys are
 * present. A group ID picks the group handler; otherwise a trader name picks the instruction
 * handler; otherwise the generic one is used.
 */
using Android.Content;
using Firebase.Messaging;

namespace Obberio.UI.Droid.Services.Push
{
    public static class AndroidNotificationManagerFactory
    {
        private const string GroupKey = "groupId";
        private const string InstructionKey = "traderName";

        public static INotificationManager GetManager(RemoteMessage remoteMessage)
        {
            // For a push the key only needs to exist, while for an intent the extra must also be
            // non-empty.
            if (remoteMessage.Data.TryGetValue(GroupKey, out _))
                return new GroupNotificationManager();
            
            if (remoteMessage.Data.TryGetValue(InstructionKey, out _))
                return new InstructionNotificationManager();

            return new GenericNotificationManager();
        }

        public static INotificationManager GetManager(Intent intent)
        {
            if (!string.IsNullOrEmpty(intent.GetStringExtra(GroupKey))) {
                return new GroupNotificationManager();
            }

            if(!string.IsNullOrEmpty(intent.GetStringExtra(InstructionKey)))
            {
                return new InstructionNotificationManager();
            }
            
            return new GenericNotificationManager();
        }
    }
}
