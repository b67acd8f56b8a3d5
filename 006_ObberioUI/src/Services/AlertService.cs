/*
 * Shows alerts and action sheets on whichever page is foremost in the first window and returns the
 * user's answer as a task. CurrentPage is worked out again on every call, so a modal or shell tab
 * that changed between calls is respected.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;

namespace Obberio.UI.Services;

/// <summary>
/// Shows alerts and action sheets on the page at the top of the current window, on the main thread.
/// </summary>
public class AlertService : IAlertService, Core.Services.IAlertService
{
    public static AlertService Instance { get; } = new AlertService();

    private static Page CurrentPage
    {
        get
        {
            var page = Application.Current?.Windows.FirstOrDefault()?.Page;
            // The order of preference is the most recently pushed modal, then the shell's current
            // page, then the window page itself.
            return page?.Navigation.ModalStack.LastOrDefault() ?? (page as Shell)?.CurrentPage ?? page;
        }
    }

    public Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons)
        => MainThread.InvokeOnMainThreadAsync(() => CurrentPage.DisplayActionSheet(title, cancel, destruction, buttons));

    public Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        => MainThread.InvokeOnMainThreadAsync(() => CurrentPage.DisplayAlert(title, message, accept, cancel));

    public Task DisplayAlert(string title, string message, string cancel)
        => MainThread.InvokeOnMainThreadAsync(() => CurrentPage.DisplayAlert(title, message, cancel));
}
