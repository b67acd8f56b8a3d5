using Obberio.Infrastructure.IOC;
using Obberio.UI.Services;
using Unity;

namespace Obberio.UI.Views;

/// <summary>
/// Base of 006's view models: MvvmHelpers' property change and busy state, the navigation service from
/// the container, and the appearing hooks the views call.
/// </summary>
public abstract class BaseViewModel : MvvmHelpers.BaseViewModel, INavigationAware
{
    private INavigationService navigationService;

    public INavigationService NavigationService => navigationService ??= UnityIOC.Container.Resolve<INavigationService>();

    Core.Services.INavigationService Core.Views.INavigationAware.NavigationService => (Core.Services.INavigationService)NavigationService;

    public virtual void OnViewAppearing()
    {
    }

    public virtual void OnViewDisappearing()
    {
    }
}
