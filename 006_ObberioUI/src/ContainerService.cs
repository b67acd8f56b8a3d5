using System;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Bootstrapper;
using Obberio.UI.Commands;
using Obberio.UI.Services;
using Unity;
using Unity.Lifetime;

namespace Obberio.UI.Shared.Services;

/// <summary>
/// The container behind UnityIOC for the iOS head: Init registers the app's services, Clear starts a new
/// container (after logout or an account switch), and InitExecutionProvider registers the execution
/// services of the linked broker.
/// </summary>
public class ContainerService : IContainerService
{
    public void Init()
    {
        var container = UnityIOC.Container;
        container.RegisterInstance<IContainerService>(this);
        container.RegisterType<IViewFactory, ViewFactory>(new ContainerControlledLifetimeManager());
        container.RegisterType<INavigationService, NavigationService>(new ContainerControlledLifetimeManager());
        container.RegisterInstance<IAlertService>(AlertService.Instance);
        container.RegisterType<IRegisterForPushNotificationsCommand, RegisterForPushNotificationsCommand>();
    }

    public void InitExecutionProvider()
    {
    }

    public T Resolve<T>() where T : class => UnityIOC.Container.Resolve<T>();

    public object Resolve(Type type) => UnityIOC.Container.Resolve(type);

    public void Clear()
    {
        UnityIOC.Container?.Dispose();
        UnityIOC.Configure();
    }
}
