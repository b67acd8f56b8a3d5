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
            var context = new MauiContext(Services);
            Window = Application.CreateWindow(new ActivationState(context));
            // The window's handler holds the app's MauiContext, as on iOS, so the pages a shell makes from
            // its content templates are built with the app's services.
            var handler = new WindowHandler();
            handler.SetMauiContext(context);
            ((Microsoft.Maui.Controls.Window)Window).Handler = handler;
            return true;
        }

        private sealed class WindowHandler : Handlers.ElementHandler<IWindow, object>
        {
            public WindowHandler() : base(new PropertyMapper<IWindow, WindowHandler>()) { }

            protected override object CreatePlatformElement() => new object();
        }

        public override void OnActivated(UIApplication application) => Window?.Activated();

        public override void WillEnterForeground(UIApplication application) => Window?.Resumed();

        // No lifecycle handlers are registered for URLs or user activities: MAUI answers false.
        public override bool OpenUrl(UIApplication app, NSUrl url, NSDictionary options) => false;

        public override bool ContinueUserActivity(UIApplication application, NSUserActivity userActivity, UIApplicationRestorationHandler completionHandler) => false;
    }
}
