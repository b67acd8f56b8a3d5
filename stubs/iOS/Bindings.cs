// Stand-ins for the iOS SDK bindings that 006's iOS head calls: UserNotifications, Firebase (Core, Analytics),
// Facebook.CoreKit, AppsFlyer and Solnetra's iOS push manager. No SDK runs here; calls are recorded in memory, and
// AppsFlyer hands the deep link of a OneLink URL opened in the app to its delegate.
using System;
using System.Collections.Generic;
using Foundation;
using UIKit;

namespace UserNotifications
{
    [Flags]
    public enum UNNotificationPresentationOptions { None = 0, Badge = 1, Sound = 2, Alert = 4, List = 8, Banner = 16 }

    public class UNUserNotificationCenter : NSObject
    {
        public static UNUserNotificationCenter Current { get; } = new UNUserNotificationCenter();
        public UNUserNotificationCenterDelegate Delegate { get; set; }
    }

    public class UNNotificationContent : NSObject
    {
        public NSDictionary UserInfo { get; set; }
    }

    public class UNNotificationRequest : NSObject
    {
        public UNNotificationContent Content { get; set; }
    }

    public class UNNotification : NSObject
    {
        public UNNotificationRequest Request { get; set; }
    }

    public class UNNotificationResponse : NSObject
    {
        public const string DefaultActionIdentifier = "com.apple.UNNotificationDefaultActionIdentifier";
        public NSString ActionIdentifier { get; set; } = new NSString(DefaultActionIdentifier);
        public bool IsDefaultAction => ActionIdentifier == DefaultActionIdentifier;
        public UNNotification Notification { get; set; }
    }

    public class UNUserNotificationCenterDelegate : NSObject
    {
        public virtual void DidReceiveNotificationResponse(UNUserNotificationCenter center, UNNotificationResponse response, Action completionHandler) => completionHandler();
        public virtual void WillPresentNotification(UNUserNotificationCenter center, UNNotification notification, Action<UNNotificationPresentationOptions> completionHandler) => completionHandler(UNNotificationPresentationOptions.None);
    }
}

namespace Firebase.Core
{
    public static class App
    {
        public static bool IsConfigured { get; private set; }
        /// <summary>
        /// Only a flag is set here; no GoogleService-Info.plist is read, which the real Firebase
        /// Configure needs.
        /// </summary>
        public static void Configure() => IsConfigured = true;
    }
}

namespace Firebase.Analytics
{
    public static class Analytics
    {
        public static List<string> LoggedEvents { get; } = new List<string>();
        public static string UserId { get; private set; }
        /// <summary>
        /// Only the event name is kept and the parameters are dropped; the real SDK sends both to
        /// Firebase.
        /// </summary>
        public static void LogEvent(string name, Dictionary<object, object> parameters) => LoggedEvents.Add(name);
        public static void LogEvent(string name, NSDictionary<NSString, NSObject> parameters) => LoggedEvents.Add(name);
        public static void SetUserId(string userId) => UserId = userId;
    }
}

namespace Facebook.CoreKit
{
    public class ApplicationDelegate
    {
        public static ApplicationDelegate SharedInstance { get; } = new ApplicationDelegate();
        public bool IsInitialized { get; private set; }
        public void InitializeSdk() => IsInitialized = true;
        /// <summary>
        /// Always false here, so no URL counts as handled; the real SDK answers true for the
        /// Facebook URLs it handles.
        /// </summary>
        public bool OpenUrl(UIApplication application, NSUrl url, NSDictionary options) => false;
    }

    public static class Settings
    {
        public static bool AutoLogAppEventsEnabled { get; set; }
        public static bool AdvertiserTrackingEnabled { get; set; }
        public static bool AdvertiserIdCollectionEnabled { get; set; }
    }

    public class AppEvents
    {
        public static AppEvents Shared { get; } = new AppEvents();
        public int Activations { get; private set; }
        public void ActivateApp() => Activations++;
    }
}

namespace AppsFlyerXamarinBinding
{
    public class AppsFlyerDeepLink : NSObject
    {
        public string deeplinkValue { get; set; }
        public string afSub1 { get; set; }
    }

    public class AppsFlyerDeepLinkResult : NSObject
    {
        public AppsFlyerDeepLink deepLink { get; set; }
    }

    public class AppsFlyerDeepLinkDelegate : NSObject
    {
        public virtual void DidResolveDeepLink(AppsFlyerDeepLinkResult result) { }
    }

    public class AppsFlyerLib : NSObject
    {
        public static AppsFlyerLib Shared { get; } = new AppsFlyerLib();
        public string AppleAppID { get; set; }
        public string AppsFlyerDevKey { get; set; }
        public AppsFlyerDeepLinkDelegate DeepLinkDelegate { get; set; }
        public bool IsStarted { get; private set; }
        public double AttTimeout { get; private set; }

        /// <summary>
        /// Only the timeout is stored; the real SDK holds back Start until the user answers the
        /// tracking prompt or the timeout passes.
        /// </summary>
        public void waitForATTUserAuthorizationWithTimeoutInterval(double timeout) => AttTimeout = timeout;
        public void Start() => IsStarted = true;
        /// <summary>
        /// A OneLink URL opened in the app: its deep_link_value and deep_link_sub1 are the deep link resolved
        /// for the delegate, as AppsFlyer resolves them.
        /// </summary>
        public void handleOpenUrl(NSUrl url, NSDictionary options)
        {
            if (!Uri.TryCreate(url?.AbsoluteString, UriKind.Absolute, out var uri))
                return;
            var query = System.Web.HttpUtility.ParseQueryString(uri.Query);
            if (query["deep_link_value"] is { } value)
                DeepLinkDelegate?.DidResolveDeepLink(new AppsFlyerDeepLinkResult { deepLink = new AppsFlyerDeepLink { deeplinkValue = value, afSub1 = query["deep_link_sub1"] } });
        }
        /// <summary>
        /// An empty body: a universal link never reaches DeepLinkDelegate, where the real SDK
        /// resolves OneLink universal links to it.
        /// </summary>
        public void ContinueUserActivity(NSUserActivity userActivity, UIApplicationRestorationHandler restorationHandler) { }
    }
}

namespace Solnetra.iOS
{
    public class PushManager
    {
        public static PushManager Instance { get; private set; }
        public static void Init() => Instance = new PushManager();
        public NSData DeviceToken { get; private set; }
        public void RegisteredForRemoteNotifications(NSData deviceToken) => DeviceToken = deviceToken;
        public void ReceivedRemoteNotification(NSDictionary userInfo) { }
        public void FailedToRegisterForRemoteNotifications(NSError error) { }
    }
}
