/*
 * Sets up the dependency container at startup. The shared container is configured first, then
 * Android implementations are registered, and then the shared and core bootstrappers add their
 * registrations to that same container.
 */
using Unity;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Core.Bootstrapper;
using Obberio.UI.Shared.Bootstrap;
using Obberio.UI.Storage;
using Obberio.UI.Droid.Storage;
using Obberio.UI.Core.Commands;
using Obberio.UI.Droid.Services.Push;
using Obberio.UI.Core.Services;
using Obberio.UI.Droid.Services;
using Obberio.UI.Core;
using Obberio.UI.Core.Localization;
using Obberio.UI.Droid.Localization;
using Obberio.UI.Core.Analytics;
using Obberio.UI.Droid.Analytics;
using Unity.Lifetime;

namespace Obberio.UI.Droid.Bootstrap
{
    public static class AndroidBootstrapper
    {
        static IUnityContainer container;

        /// <summary>
        /// The order matters: container must be assigned before RegisterNatives uses it, and
        /// platform types are registered before the shared and core bootstrappers run.
        /// </summary>
        public static void Bootstrap()
        {
            UnityIOC.Configure();
            container = UnityIOC.Container;
            RegisterNatives();
            SharedBootstrapper.Bootstrap(container);
            CoreBootstrapper.Bootstrap(container);
        }

        static void RegisterNatives()
        {
            // RegisterSingleton gives one shared instance per container, while each RegisterType
            // entry below creates a new instance on every resolve.
            container.RegisterSingleton<IBaseFilePathProvider, BaseFilePathProvider>();

            container.RegisterType<IRegisterForPushNotificationsCommand, ObberioFirebaseMessagingService>();
            container.RegisterType<IViewTermsService, ViewTermsService>();
            container.RegisterType<IContactPickerService, ContactPickerService>();
            container.RegisterSingleton<IMessageHandlerFactory, MessageHandlerFactory>();
            container.RegisterType<ILocalize, Localize>();

            // Both loggers use one interface and are told apart by registration name, so resolving
            // all named IPlatformEventLogger registrations returns both.
            container.RegisterType<IPlatformEventLogger, AppsFlyerEventLogger>("AppsFlyerEventLogger");
            container.RegisterType<IPlatformEventLogger, FacebookEventLogger>("FacebookEventLogger");
        }
    }
}
