// Stand-in for MAUI's iOS application delegate (Microsoft.Maui.MauiUIApplicationDelegate): builds the MauiApp,
// creates the application and its window as MAUI does on iOS, with no native views behind them.
using System;
using System.Reflection;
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
            var context = new MauiContext(new PhoneServices(Services));
            Window = Application.CreateWindow(new ActivationState(context));
            // The window's handler holds the app's MauiContext, as on iOS, so the pages a shell makes from
            // its content templates are built with the app's services.
            var handler = new WindowHandler();
            handler.SetMauiContext(context);
            ((Microsoft.Maui.Controls.Window)Window).Handler = handler;
            // MAUI subscribes the window's alert manager when the window's page gets its platform view, and a
            // page shows its alerts once it has one (they wait till then). Here no page has a view: the manager
            // is subscribed again once the window has its new page (the old page's subscription ends with it), and
            // each page the window gets counts as shown.
            var window = (Microsoft.Maui.Controls.Window)Window;
            var alerts = typeof(Microsoft.Maui.Controls.Window).GetProperty("AlertManager", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
            var subscribe = alerts.GetType().GetMethod("Subscribe", Type.EmptyTypes);
            subscribe.Invoke(alerts, null);
            window.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(Microsoft.Maui.Controls.Window.Page))
                    CoreFoundation.DispatchQueue.MainQueue.DispatchAsync(() => subscribe.Invoke(alerts, null));
            };
            var platformEnabled = typeof(Microsoft.Maui.Controls.VisualElement).GetProperty("IsPlatformEnabled", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            window.DescendantAdded += (_, e) =>
            {
                if (e.Element is Microsoft.Maui.Controls.Page page)
                    platformEnabled.SetValue(page, true);
            };
            return true;
        }

        /// <summary>
        /// The app's services, with the phone's alerts: the window's alert manager takes its alert and action
        /// sheet delegates from the services (MAUI's own UIAlertController ones are iOS-only), and they show
        /// on the text screen.
        /// </summary>
        private sealed class PhoneServices : IServiceProvider, IKeyedServiceProvider
        {
            private readonly IServiceProvider services;
            public PhoneServices(IServiceProvider services) => this.services = services;

            public object GetService(Type serviceType) => services.GetService(serviceType);

            public object GetKeyedService(Type serviceType, object serviceKey)
                => serviceType == typeof(Func<Controls.Page, Controls.Internals.AlertArguments, System.Threading.Tasks.Task<bool>>) ? new Func<Controls.Page, Controls.Internals.AlertArguments, System.Threading.Tasks.Task<bool>>(Screen.ShowAlert)
                : serviceType == typeof(Func<Controls.Page, Controls.Internals.ActionSheetArguments, System.Threading.Tasks.Task<string>>) ? new Func<Controls.Page, Controls.Internals.ActionSheetArguments, System.Threading.Tasks.Task<string>>(Screen.ShowActionSheet)
                : (services as IKeyedServiceProvider)?.GetKeyedService(serviceType, serviceKey);

            public object GetRequiredKeyedService(Type serviceType, object serviceKey)
                => GetKeyedService(serviceType, serviceKey) ?? throw new InvalidOperationException($"No service for type '{serviceType}' has been registered.");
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
