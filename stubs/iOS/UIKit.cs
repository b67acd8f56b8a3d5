// Stand-in for the iOS UIKit namespace: UIApplication.Main launching the registered delegate, then running
// the main queue, with a text screen (Microsoft.Maui.Screen) standing in for the display; "open <url>" opens a
// link in the app.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using CoreFoundation;
using Foundation;

namespace UIKit
{
    public enum UIBackgroundFetchResult { NewData, NoData, Failed }

    public delegate void UIApplicationRestorationHandler(NSObject[] restorableObjects);

    public class UIApplicationDelegate : NSObject
    {
        public virtual bool FinishedLaunching(UIApplication application, NSDictionary launchOptions) => true;
        public virtual void OnActivated(UIApplication application) { }
        public virtual void WillEnterForeground(UIApplication application) { }
        public virtual bool OpenUrl(UIApplication app, NSUrl url, NSDictionary options) => false;
        public virtual bool ContinueUserActivity(UIApplication application, NSUserActivity userActivity, UIApplicationRestorationHandler completionHandler) => false;
    }

    public class UIApplication : NSObject
    {
        private bool terminated;

        public static UIApplication SharedApplication { get; private set; }
        public UIApplicationDelegate Delegate { get; private set; }
        public nint ApplicationIconBadgeNumber { get; set; }

        /// <summary>The device's push token, handed to the delegate's exported registration callback as iOS does.</summary>
        public NSData DeviceToken { get; } = new NSData(Guid.NewGuid().ToByteArray());

        public void RegisterForRemoteNotifications()
        {
            var callback = Delegate?.GetType().GetMethods().FirstOrDefault(m =>
                m.GetCustomAttribute<ExportAttribute>()?.Selector == "application:didRegisterForRemoteNotificationsWithDeviceToken:");
            DispatchQueue.MainQueue.DispatchAsync(() => callback?.Invoke(Delegate, new object[] { this, DeviceToken }));
        }

        /// <summary>
        /// As iOS does: makes the delegate of the given type, launches and activates it, then runs the main
        /// queue. Lines read from standard input are commands for the screen; the loop ends at "quit" or at
        /// the end of the input.
        /// </summary>
        public static void Main(string[] args, string principalClassName, Type delegateType)
        {
            var queue = DispatchQueue.MainQueue;
            queue.BecomeMain();
            NSUserDefaults.Install();
            UIFont.Install();
            UIDevice.Install();
            AuthenticationServices.ASWebAuthenticationSession.Install();
            var application = SharedApplication = new UIApplication();
            application.Delegate = (UIApplicationDelegate)Activator.CreateInstance(delegateType);
            application.Delegate.FinishedLaunching(application, new NSDictionary());
            application.Delegate.OnActivated(application);
            queue.Drain();
            Microsoft.Maui.Screen.Print(Console.Out);

            TextReader input = Console.In;
            var reader = new Thread(() =>
            {
                string line;
                while ((line = input.ReadLine()) != null && line.Trim() != "quit")
                {
                    string command = line;
                    // "open <url>": a link opened on the phone reaches the app delegate's OpenUrl.
                    if (command.StartsWith("open "))
                        queue.DispatchAsync(() => application.Delegate.OpenUrl(application, new NSUrl(command.Substring(5).Trim()), new NSDictionary()));
                    queue.DispatchAsync(() => Microsoft.Maui.Screen.Run(command.StartsWith("open ") ? "show" : command, Console.Out));
                }
                queue.DispatchAsync(() => application.terminated = true);
            }) { IsBackground = true };
            reader.Start();
            queue.Run(() => application.terminated);
        }
    }

    /// <summary>The phone: iOS 17 on an iPhone; installed as MAUI's DeviceInfo as MAUI's iOS build does.</summary>
    public class UIDevice : Microsoft.Maui.Devices.IDeviceInfo
    {
        public static UIDevice CurrentDevice { get; } = new UIDevice();
        public string SystemVersion => "17.0";
        public string Model => "iPhone";
        public string Manufacturer => "Apple";
        public string Name => "iPhone";
        public string VersionString => SystemVersion;
        public Version Version => new Version(SystemVersion);
        public Microsoft.Maui.Devices.DevicePlatform Platform => Microsoft.Maui.Devices.DevicePlatform.iOS;
        public Microsoft.Maui.Devices.DeviceIdiom Idiom => Microsoft.Maui.Devices.DeviceIdiom.Phone;
        public Microsoft.Maui.Devices.DeviceType DeviceType => Microsoft.Maui.Devices.DeviceType.Virtual;

        public static void Install()
            => typeof(Microsoft.Maui.Devices.DeviceInfo).GetMethod("SetCurrent", BindingFlags.Static | BindingFlags.NonPublic)?.Invoke(null, new object[] { CurrentDevice });

        public bool CheckSystemVersion(int major, int minor)
            => new Version(SystemVersion) >= new Version(major, minor);
    }
}

namespace AppTrackingTransparency
{
    public enum ATTrackingManagerAuthorizationStatus { NotDetermined, Restricted, Denied, Authorized }

    /// <summary>Nobody answers the tracking prompt here: the answer is Denied.</summary>
    public static class ATTrackingManager
    {
        public static ATTrackingManagerAuthorizationStatus TrackingAuthorizationStatus { get; private set; }

        public static void RequestTrackingAuthorization(Action<ATTrackingManagerAuthorizationStatus> completion)
        {
            TrackingAuthorizationStatus = ATTrackingManagerAuthorizationStatus.Denied;
            completion?.Invoke(TrackingAuthorizationStatus);
        }
    }
}
