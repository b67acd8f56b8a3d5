using System;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Execution;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Bootstrapper;
using Obberio.UI.Commands;
using Obberio.UI.Services;
using Obberio.UI.Views.Account;
using Unity;
using Unity.Lifetime;

namespace Obberio.UI.Shared.Services;

/// <summary>
/// The iOS head's container service. Init fills UnityIOC.Container (the one AppDelegate configured, or a
/// new one after Clear) with 007's core registrations (its SettingsService is the one store of the user,
/// auth and execution settings) and the MAUI app's own services, then starts the
/// execution provider of the stored vendor. 007's ContainerService bootstraps only an empty UnityIOC, which
/// AppDelegate has already set, so this one fills the given container.
/// </summary>
public class ContainerService : IContainerService
{
    public void Init()
    {
        if (UnityIOC.Container == null)
            UnityIOC.Configure();

        var container = UnityIOC.Container;
        Core.Bootstrapper.CoreBootstrapper.Bootstrap(container);
        container.RegisterInstance<IContainerService>(this);
        container.RegisterInstance<Domain.IOC.IContainerService>(new Core.Services.ContainerService(), new ContainerControlledLifetimeManager());
        container.RegisterSingleton<Infrastructure.Services.ICopyTradeHttpClientFactory, Core.Services.CopyTradeHttpClientFactory>();
        container.RegisterType<IViewFactory, ViewFactory>();
        container.RegisterSingleton<INavigationService, NavigationService>();
        container.RegisterInstance<IAlertService>(AlertService.Instance);
        // 007's view models navigate and alert through the same MAUI services.
        container.RegisterSingleton<Core.Services.INavigationService, NavigationService>();
        container.RegisterInstance<Core.Services.IAlertService>(AlertService.Instance);
        container.RegisterType<IOidcClientFactory, OidcClientFactory>();
        container.RegisterType<ILoginCommand, LoginCommand>();
        container.RegisterSingleton<ILogoutCommand, LogoutCommand>();
        container.RegisterType<IRegisterForPushNotificationsCommand, RegisterForPushNotificationsCommand>();
        container.RegisterSingleton<IPushNotificationTokenChangedMessageHandler, PushNotificationTokenChangedMessageHandler>();
        container.RegisterType<AccountViewModel>();
        container.RegisterType<Infrastructure.Analytics.IEventLogger, Analytics.EventLogger>();
        container.RegisterType<Queries.IProfileQuery, Queries.ProfileQuery>();
        container.RegisterType<Queries.IMissedSignalsQuery, Queries.MissedSignalsQuery>();
        container.RegisterType<Queries.IStatsQuery, Queries.StatsQuery>();
        container.RegisterType<IUpdateSignalRiskProfileCommand, UpdateSignalRiskProfileCommand>();
        container.RegisterSingleton<IInvalidExecutionCredentialsService, InvalidExecutionCredentialsService>();
        container.RegisterType<Analytics.IPlatformEventLogger, GoogleAnalyticsEventLogger>(nameof(GoogleAnalyticsEventLogger));
        container.RegisterType<Analytics.IPlatformEventLogger, Analytics.ApplicationInsightsEventLogger>(nameof(Analytics.ApplicationInsightsEventLogger));

        InitExecutionProvider();
    }

    public void InitExecutionProvider()
    {
        var vendor = Resolve<IExecutionSettings>().GetExecutionVendor();
        if (string.IsNullOrEmpty(vendor))
            return;

        ExecutionBootstrapperFactory.GetExecutionBootstrapper(vendor).Bootstrap(UnityIOC.Container);
        var manager = Resolve<IExecutionServiceManager>();
        manager.IsEnabled = vendor == "MT4" ? AppConfig.Settings.IsMT4ExecutionEnabled : AppConfig.Settings.IsMT5ExecutionEnabled;
        manager.Start();
    }

    public T Resolve<T>() where T : class => UnityIOC.Container.Resolve<T>();

    public object Resolve(Type type) => UnityIOC.Container.Resolve(type);

    public void Clear()
    {
        UnityIOC.Container?.Dispose();
        UnityIOC.Container = null;
    }
}
