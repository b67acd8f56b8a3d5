using System;
using Obberio.Domain;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Core.Bootstrapper;
using Unity;
using Unity.Lifetime;

namespace Obberio.UI.Core.Services
{
    /// <summary>
    /// The app's container: UnityIOC.Container, filled by a bootstrap step, plus the execution
    /// provider of the stored vendor. Clear drops the container, so the next Init builds it anew
    /// and new services read the current settings.
    /// </summary>
    public class ContainerService : Domain.IOC.IContainerService, Infrastructure.IOC.IContainerService
    {
        private readonly Action bootstrap;

        /// <summary>
        /// Bootstraps the shared core registrations into a new container.
        /// </summary>
        public ContainerService()
            : this(() =>
            {
                UnityIOC.Configure();
                CoreBootstrapper.Bootstrap(UnityIOC.Container);
            })
        {
        }

        /// <summary>
        /// bootstrap must leave a filled container in UnityIOC.Container (a platform's bootstrapper).
        /// </summary>
        public ContainerService(Action bootstrap)
        {
            this.bootstrap = bootstrap;
        }

        /// <summary>
        /// Bootstraps when there is no container yet, registers this service and the view factory,
        /// then starts the execution provider.
        /// </summary>
        public void Init()
        {
            if (UnityIOC.Container == null)
            {
                bootstrap();
            }

            var container = UnityIOC.Container;
            container.RegisterInstance<Domain.IOC.IContainerService>(this);
            container.RegisterInstance<Infrastructure.IOC.IContainerService>(this);
            container.RegisterType<IViewFactory, ViewFactory>();

            InitExecutionProvider();
        }

        /// <summary>
        /// Registers the services of the stored execution vendor and starts its service manager,
        /// enabled as the app's settings enable that vendor; with no vendor stored there is nothing to start.
        /// </summary>
        public void InitExecutionProvider()
        {
            var vendor = Resolve<ISettingsService>().GetExecutionVendor();
            if (string.IsNullOrEmpty(vendor))
            {
                return;
            }

            ExecutionBootstrapperFactory.GetExecutionBootstrapper(vendor).Bootstrap(UnityIOC.Container);
            var manager = Resolve<Infrastructure.Execution.IExecutionServiceManager>();
            manager.IsEnabled = vendor == "MT4" ? AppConfig.Settings.IsMT4ExecutionEnabled : AppConfig.Settings.IsMT5ExecutionEnabled;
            manager.Start();
        }

        public T Resolve<T>() where T : class
        {
            return UnityIOC.Container.Resolve<T>();
        }

        public object Resolve(Type type)
        {
            return UnityIOC.Container.Resolve(type);
        }

        public void Clear()
        {
            UnityIOC.Container?.Dispose();
            UnityIOC.Container = null;
        }
    }
}
