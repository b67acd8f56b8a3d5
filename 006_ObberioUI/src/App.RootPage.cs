using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Obberio.Infrastructure;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Commands;
using Unity;

namespace Obberio.UI;

/// <summary>
/// The root page: the shell for a signed-in user, else the sign-in (LoginCommand, which shows the root
/// page again once done; so does LogoutCommand).
/// </summary>
public partial class App
{
    protected override Window CreateWindow(IActivationState activationState)
    {
        var window = new Window(new ContentPage());
        Dispatcher.Dispatch(ShowRootPage);
        return window;
    }

    public void ShowRootPage()
    {
        if (Dispatcher.IsDispatchRequired)
        {
            Dispatcher.Dispatch(ShowRootPage);
            return;
        }

        var container = UnityIOC.Container;
        var window = Windows.FirstOrDefault();
        if (window == null)
            return;

        if (container.Resolve<IUserSettings>().GetProfileId().GetValueOrDefault() == 0)
        {
            window.Page = new ContentPage();
            Task.Run(container.Resolve<ILoginCommand>().Execute);
            return;
        }

        var viewModel = container.Resolve<AppShellViewModel>();
        var shell = container.Resolve<AppShellView>();
        shell.BindingContext = viewModel;
        viewModel.Init();
        window.Page = shell;
    }
}
