/*
 * Handles trade and order pushes keyed by trader name. Each message is stacked in that trader's
 * notification, and its tap intent carries the trade or order ID and the execution provider. When
 * the intent returns with a trader name, an ID and a provider, all notifications are cleared and
 * the comment list for that trade or order opens on the main thread.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using AndroidX.Core.App;
using Firebase.Messaging;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Views;
using Xamarin.Forms;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Core.Views.Trade;
using Android;
using Obberio.UI.Messages;
using Unity;

namespace Obberio.UI.Droid.Services.Push
{
    public class InstructionNotificationManager : AndroidNotificationManager, INotificationManager
    {
        public void AddNotification(RemoteMessage remoteMessage)
        {
            remoteMessage.Data.TryGetValue("body", out var messageText);
            remoteMessage.Data.TryGetValue("traderName", out var groupName);
            remoteMessage.Data.TryGetValue("tradeId", out var tradeId);
            remoteMessage.Data.TryGetValue("orderId", out var orderId);
            remoteMessage.Data.TryGetValue("channelId", out var channelId);
            remoteMessage.Data.TryGetValue("executionProvider", out var executionProvider);


            // A trader name and at least one of tradeId or orderId are required. The trader name
            // serves as both the group key and the title, so messages from one trader stack
            // together.
            if (string.IsNullOrEmpty(groupName) || (string.IsNullOrEmpty(tradeId) && string.IsNullOrEmpty(orderId)))
            {
                return;
            }

            Dictionary<string, string> extra = new Dictionary<string, string>
            {
                { "traderName", groupName }
            };

            var action = "";
            // The execution provider is optional when posting, but HandleIntent returns early
            // without it, so tapping such a notification opens the app without navigating.
            if (!string.IsNullOrEmpty(executionProvider))
            { 
                extra.Add("executionProvider", executionProvider);
            }

            // tradeId wins when both IDs are present. For example, tradeId 7 with orderId 9 gives
            // the action trades/7 and puts only the trade ID in the extras.
            if (!string.IsNullOrEmpty(tradeId))
            {
                extra.Add("tradeId", tradeId);
                action = $"trades/{tradeId}";
            }
            else if (!string.IsNullOrEmpty(orderId))
            {
                extra.Add("orderId", orderId);
                action = $"orders/{orderId}";
            }

            PendingIntent pending = CreatePendingIntent(extra, action);
            AddNotification(groupName, groupName, messageText, pending, channelId);
        }

        public void HandleIntent(Intent intent)
        {
            var traderName = intent.GetStringExtra("traderName");
            var tradeId = intent.GetStringExtra("tradeId");
            var orderId = intent.GetStringExtra("orderId");
            var executionProvider = intent.GetStringExtra("executionProvider");

            if (string.IsNullOrEmpty(traderName))
            {
                return;
            }

            if (string.IsNullOrEmpty(tradeId) && string.IsNullOrEmpty(orderId))
            {
                return;
            }

            if(string.IsNullOrEmpty(executionProvider))
            {
                return;
            }

            // Clearing happens only after every check has passed.
            Clear();

            var navigationService = UnityIOC.Container.Resolve<INavigationService>();

            //Navigation must run on the MainThread to prevent crashes
            Device.BeginInvokeOnMainThread(async () =>
            {
                // The intent holds either tradeId or orderId, so orderId ?? tradeId picks
                // whichever was sent, and IsOrder is true exactly when it is the order ID.
                await (navigationService?.Show<CommentListViewModel>(new CommentListViewModel.NavigationParameter
                {
                    TradeId = orderId ?? tradeId,
                    IsOrder = !string.IsNullOrEmpty(orderId),
                    ExecutionProvider = executionProvider
                }, true, true) ?? Task.CompletedTask);
            });
        }
    }
}
