/*
 * Boots the iOS app and passes system callbacks to the attribution, social, analytics and push
 * SDKs. The constructor configures the Unity container first, because later steps such as
 * InitAppsFlyer and the push token handler resolve services from it. FinishedLaunching reads
 * Info.plist keys to decide which SDKs to set up. OnActivated starts AppsFlyer and logs Facebook
 * activation whenever the app becomes active. Push registration, delivery and failure go to the
 * Solnetra push manager, with its exceptions caught so they do not escape into UIKit.
 */
using AppsFlyerXamarinBinding;
using AppTrackingTransparency;
using Facebook.CoreKit;
using Firebase.Analytics;
using Foundation;
using Microsoft.Maui;
using Obberio.Infrastructure.Services;
using Obberio.UI.Messages;
using Obberio.UI.Services;
using Obberio.UI.Shared.Services;
using Obberio.UI.Views.Profile;
using System;
using UIKit;
using Unity;

namespace Obberio.UI
{
    [Register("AppDelegate")]
    public class AppDelegate : MauiUIApplicationDelegate
    {
        public AppDelegate() : base()
        {
            // Runs in the constructor so the container exists before FinishedLaunching and the
            // notification callbacks resolve services from UnityIOC.Container.
            Infrastructure.IOC.UnityIOC.Configure();

            ContainerService containerService = new ContainerService();
            containerService.Init();
        }

        /// <summary>
        /// Each Init step checks its own Info.plist keys and skips setup quietly when they are
        /// missing, so launch goes on without that SDK; the base call at the end creates the MAUI
        /// app through CreateMauiApp.
        /// </summary>
        public override bool FinishedLaunching(UIApplication application, NSDictionary launchOptions)
        {
            InitAppsFlyer();

            InitFacebook();

            InitSolnetra();

            InitGoogleAnalytics();

            return base.FinishedLaunching(application, launchOptions);
        }

        public override void OnActivated(UIApplication application)
        {
            base.OnActivated(application);

            // Runs on every activation, not only the first, so AppsFlyer start and Facebook
            // activation repeat each time the app becomes active again.
            ActivateAppsFlyer();

            ActivateFacebook();

        }

        [Export("application:openURL:options:")]
        public override bool OpenUrl(UIApplication app, Foundation.NSUrl url, Foundation.NSDictionary options)
        {
            // Both SDKs see the URL, but their return values are ignored; the result reported to
            // iOS comes only from the MAUI base.
            AppsFlyerLib.Shared.handleOpenUrl(url, options);

            Facebook.CoreKit.ApplicationDelegate.SharedInstance.OpenUrl(app, url, options);
            return base.OpenUrl(app, url, options);
        }

        public override bool ContinueUserActivity(UIApplication application, NSUserActivity userActivity, UIApplicationRestorationHandler completionHandler)
        {
            AppsFlyerLib.Shared.ContinueUserActivity(userActivity, completionHandler);
            return base.ContinueUserActivity(application, userActivity, completionHandler);
        }

        public override void WillEnterForeground(UIApplication uiApplication)
        {
            base.WillEnterForeground(uiApplication);

            // Clears the app icon badge each time the app comes to the foreground.
            UIApplication.SharedApplication.ApplicationIconBadgeNumber = 0;
        }

        [Export("application:didRegisterForRemoteNotificationsWithDeviceToken:")]
        public void RegisteredForRemoteNotifications(UIApplication a, NSData deviceToken)
        {
            // Solnetra errors are swallowed so the token still reaches the message service below.
            try
            {
                Solnetra.iOS.PushManager.Instance?.RegisteredForRemoteNotifications(deviceToken);
            }
            catch { }

            // A null or empty token stops here, so no token message is sent.
            byte[] data = deviceToken?.ToArray();
            if (data == null || data.Length == 0)
                return;

            // BitConverter gives uppercase hex pairs joined by dashes, and removing the dashes
            // yields the compact form: bytes 0x0A 0xFF become "0A-FF", then "0AFF".
            string hexString = BitConverter.ToString(data)?.Replace("-", string.Empty);

            // Resolution and sending are null-conditional, so a null container drops the token
            // without error.
            IMessageService messageService = Infrastructure.IOC.UnityIOC.Container?.Resolve<IMessageService>();
            messageService?.Send<PushNotificationTokenChangedMessage>(new PushNotificationTokenChangedMessage(hexString));
        }

        /// <summary>
        /// Hands the notification on to Solnetra, then calls the completion handler: NewData, or Failed
        /// when handing it on throws.
        /// </summary>
        [Export("application:didReceiveRemoteNotification:fetchCompletionHandler:")]
        public void DidReceiveRemoteNotification(UIApplication a, NSDictionary userInfo, Action<UIBackgroundFetchResult> completionHandler)
        {
            var result = UIBackgroundFetchResult.NewData;
            try
            {
                Solnetra.iOS.PushManager.Instance?.ReceivedRemoteNotification(userInfo);
            }
            catch { result = UIBackgroundFetchResult.Failed; }

            completionHandler(result);
        }

        [Export("application:didFailToRegisterForRemoteNotificationsWithError:")]
        public void FailedToRegisterForRemoteNotifications(UIApplication a, NSError error)
        {
            try
            {
                Solnetra.iOS.PushManager.Instance?.FailedToRegisterForRemoteNotifications(error);
            }
            catch { }
        }

        protected override Microsoft.Maui.Hosting.MauiApp CreateMauiApp() 
            => MauiProgram.CreateMauiApp();

        private static void InitSolnetra()
        {
            // Solnetra starts only when Solnetra_APPID is present and not blank.
            if (NSBundle.MainBundle.InfoDictionary.TryGetValue(new NSString("Solnetra_APPID"), out NSObject appId) == false || String.IsNullOrWhiteSpace(appId?.ToString()))
                return;

            try
            {
                Solnetra.iOS.PushManager.Init();
            }
            catch
            {
            }
        }

        private static void InitAppsFlyer()
        {
            // The app ID and dev key are copied to the shared AppsFlyer instance even when blank;
            // only the deep link delegate needs both to be non-blank.
            if (NSBundle.MainBundle.InfoDictionary.TryGetValue(new NSString("AppsFlyer_AppId"), out NSObject appId))
                AppsFlyerLib.Shared.AppleAppID = appId?.ToString() ?? String.Empty;

            if (NSBundle.MainBundle.InfoDictionary.TryGetValue(new NSString("AppsFlyer_DevKey"), out NSObject devKey))
                AppsFlyerLib.Shared.AppsFlyerDevKey = devKey?.ToString() ?? String.Empty;

            if (String.IsNullOrWhiteSpace(appId?.ToString()) || String.IsNullOrWhiteSpace(devKey?.ToString()))
                return;

            AppsFlyerLib.Shared.DeepLinkDelegate = Infrastructure.IOC.UnityIOC.Container.Resolve<MyAppsFlyerDeepLinkDelegate>();
        }

        private static void InitFacebook()
        {
            if (NSBundle.MainBundle.InfoDictionary.TryGetValue(new NSString("FacebookAppID"), out NSObject appId))
            {
                if (!String.IsNullOrWhiteSpace(appId?.ToString()))
                {
                    if (NSBundle.MainBundle.InfoDictionary.TryGetValue(new NSString("FacebookClientToken"), out NSObject clientToken))
                    {
                        if (!String.IsNullOrWhiteSpace(clientToken?.ToString()))
                        {
                            // Reached only when FacebookAppID and FacebookClientToken are both
                            // present and non-blank; SDK setup, automatic event logging and
                            // advertiser tracking come before the ad-tracking check.
                            ApplicationDelegate.SharedInstance.InitializeSdk();
                            Settings.AutoLogAppEventsEnabled = true;
                            Settings.AdvertiserTrackingEnabled = true;

                            // With ad tracking off in app settings, no permission prompt is shown
                            // and advertiser ID collection is left unchanged.
                            if (AppConfig.Settings.HasAdTracking == false)
                                return;

                            // The callback may run later; advertiser ID collection is switched on
                            // only if the user grants permission.
                            ATTrackingManager.RequestTrackingAuthorization(status => {
                                if (status == ATTrackingManagerAuthorizationStatus.Authorized)
                                {
                                    Settings.AdvertiserIdCollectionEnabled = true;
                                }
                            });
                        }
                    }
                }
            }
        }

        private static void InitGoogleAnalytics()
        {
            if (NSBundle.MainBundle.InfoDictionary.TryGetValue(new NSString("IS_ANALYTICS_ENABLED"), out NSObject isEnabled) == false)
                return;

            // Only an NSNumber whose BoolValue is true enables Firebase; null or a value of any
            // other type leaves it unconfigured.
            if (isEnabled is null || (((isEnabled as NSNumber)?.BoolValue ?? false) == false))
                return;

            try
            {
                // Configuration errors are swallowed so a bad Firebase setup does not stop launch.
                Firebase.Core.App.Configure();
            }
            catch
            {
            }
        }

        private static void ActivateAppsFlyer()
        {
            // The prompt and AppsFlyer's wait run only when ad tracking is on, on iOS 14 or later,
            // and when Info.plist has the usage description that iOS requires for this prompt.
            if (AppConfig.Settings.HasAdTracking && UIDevice.CurrentDevice.CheckSystemVersion(14, 0) && NSBundle.MainBundle.InfoDictionary.TryGetValue(new NSString("NSUserTrackingUsageDescription"), out _))
            {
                // Makes AppsFlyer hold its launch event for up to 60 seconds while it waits for
                // the user's answer to the prompt that follows.
                AppsFlyerLib.Shared.waitForATTUserAuthorizationWithTimeoutInterval(60);

                ATTrackingManager.RequestTrackingAuthorization(_ => { });
            }

            // Start is called on every activation, whether or not the prompt ran or the AppsFlyer
            // keys were set.
            AppsFlyerLib.Shared.Start();
        }

        private static void ActivateFacebook()
        {
            AppEvents.Shared.ActivateApp();
        }
    }
}
