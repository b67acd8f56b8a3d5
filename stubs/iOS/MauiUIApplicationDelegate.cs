// Stand-in for MAUI's iOS application delegate (Microsoft.Maui.MauiUIApplicationDelegate): builds the MauiApp,
// creates the application and its window as MAUI does on iOS, with no native views behind them.
using System;
using Foundation;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;
using UIKit;

namespace Microsoft.Maui
{
    public abstract class MauiUIApplicationDelegate : UIApplicationDelegate
    {
        protected MauiUIApplicationDelegate() => Current = this;

        public static MauiUIApplicationDelegate Current { get; private set; }
        public IServiceProvider Services { get; protected set; }
        public IApplication Application { get; protected set; }
        public IWindow Window { get; protected set; }

        protected abstract MauiApp CreateMauiApp();

        public override bool FinishedLaunching(UIApplication application, NSDictionary launchOptions)
        {
            var mauiApp = CreateMauiApp();
            Services = mauiApp.Services;
            Application = Services.GetRequiredService<IApplication>();
            Window = Application.CreateWindow(new ActivationState(new MauiContext(Services)));
            return true;
        }

        public override void OnActivated(UIApplication application) => Window?.Activated();

        public override void WillEnterForeground(UIApplication application) => Window?.Resumed();

        // No lifecycle handlers are registered for URLs or user activities: MAUI answers false.
        public override bool OpenUrl(UIApplication app, NSUrl url, NSDictionary options) => false;

        public override bool ContinueUserActivity(UIApplication application, NSUserActivity userActivity, UIApplicationRestorationHandler completionHandler) => false;
    }
}
