/*
 * Handles notifications that iOS routes to this delegate. A notification that arrives while the
 * app is in the foreground is shown as a banner. A tap on a notification passes its payload to two
 * handlers in turn: first the trade or order comments handler, then the group chat handler. Each
 * handler returns unless its own keys are present, so a payload carrying both sets of keys tries
 * both screens. Each handler checks whether the matching screen is already showing for the same
 * ID, then navigates on the main thread.
 */
using Foundation;
using Microsoft.Maui.ApplicationModel;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Core.Views.Groups.Chat;
using Obberio.UI.Core.Views.Trade;
using Obberio.UI.Services;
using Obberio.UI.Views.Activity.Groups.Chat;
using Obberio.UI.Views.Trade;
using System;
using System.Threading.Tasks;
using Unity;
using UserNotifications;

namespace Obberio.UI
{
    public class UserNotificationCenterDelegate : UNUserNotificationCenterDelegate
    {
        public override async void DidReceiveNotificationResponse(UNUserNotificationCenter center, UNNotificationResponse response, Action completionHandler)
        {
            var actionId = response.ActionIdentifier.ToString();
            Console.WriteLine("UserNotificationCenterDelegate.DidReceiveNotificationResponse() - ActionIdentifier: {0}", actionId);

            // Only the default action, a tap on the notification itself, navigates; other action
            // identifiers go straight to the completion handler.
            if (response.IsDefaultAction)
            {
                NSDictionary userInfo = response.Notification?.Request?.Content?.UserInfo;
                if (userInfo != null)
                    await HandleNotification(userInfo);
            }
                
            // Called after any navigation has been awaited, so iOS is told the response is handled
            // only once the screen has been shown or skipped.
            completionHandler();
        }

        public override void WillPresentNotification(UNUserNotificationCenter center, UNNotification notification, Action<UNNotificationPresentationOptions> completionHandler)
        {
            Console.WriteLine("UserNotificationCenterDelegate.WillPresentNotification() - Active Notification: {0}", notification);
            completionHandler(UNNotificationPresentationOptions.Banner);
        }

        private static async Task HandleNotification(NSDictionary userInfo)
        {
            try
            {
                // An exception in the first handler also skips the group handler, since both share
                // one catch.
                await HandleInstructionNotification(userInfo);
                await HandleGroupNotification(userInfo);
            }
            catch
            {

            }
        }

        private static async Task HandleInstructionNotification(NSDictionary userInfo)
        {
            NSString tradeId = userInfo?.ObjectForKey(new NSString("tradeId")) as NSString;
            NSString orderId = userInfo?.ObjectForKey(new NSString("orderId")) as NSString;
            NSString executionProvider = userInfo?.ObjectForKey(new NSString("executionProvider")) as NSString;

            // Needs a non-blank tradeId or orderId plus a non-blank executionProvider; values that
            // are not NSString count as absent.
            if (String.IsNullOrWhiteSpace(tradeId) && String.IsNullOrWhiteSpace(orderId))
                return;

            if (String.IsNullOrWhiteSpace(executionProvider))
                return;

            INavigationService navigationService = UnityIOC.Container.Resolve<INavigationService>();

            // Skips navigation when a comment list for the same ID, with orderId preferred over
            // tradeId, is already displayed, so the same screen is not opened again.
            if (navigationService == null || navigationService.IsDisplaying<CommentListViewModel>(vm => vm?.TradeCard?.Id == (string)(orderId ?? tradeId)))
                return;

            await MainThread.InvokeOnMainThreadAsync(async () =>
            {
                // orderId, else tradeId, is passed as TradeId, and IsOrder marks that an orderId was present.
                await UnityIOC.Container.Resolve<INavigationService>().Show<CommentListViewModel>(new CommentListViewModel.NavigationParameter() { TradeId = (string)(orderId ?? tradeId), ExecutionProvider = executionProvider, IsOrder = !String.IsNullOrWhiteSpace(orderId) }, true, true);
            });
        }

        private static async Task HandleGroupNotification(NSDictionary userInfo)
        {
            NSString groupId = userInfo?.ObjectForKey(new NSString("groupId")) as NSString;
            if (String.IsNullOrWhiteSpace(groupId))
                return;

            INavigationService navigationService = UnityIOC.Container.Resolve<INavigationService>();

            // If a chat for the same groupId is already on screen, no navigation happens.
            if (navigationService == null || navigationService.IsDisplaying<GroupChatViewModel>(vm => vm.GroupId == (string)groupId))
                return;

            await MainThread.InvokeOnMainThreadAsync(async () =>
            {
                // groupName is optional; a missing or non-string value is passed as null.
                await navigationService.Show<GroupChatViewModel>(new GroupChatViewModel.NavParameter() { GroupId = groupId, GroupName = userInfo?.ObjectForKey(new NSString("groupName")) as NSString }, true, true);
            });
        }
    }
}
