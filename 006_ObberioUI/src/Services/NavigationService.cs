/*
 * Turns view-model types into pushed pages. Show and ShowModal push the factory's page on the
 * navigation of the shell's current page, or of the window page when that page is no Shell.
 * Navigation is resolved anew on each call, so every push, pop and lookup acts on what is shown at
 * that moment. IsDisplaying searches both stacks, which is how NavigateToGroupChat avoids opening
 * the same group chat twice.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Obberio.UI.Bootstrapper;

namespace Obberio.UI.Services;

/// <summary>
/// Navigates the current window by view model: the view factory builds the page for TViewModel and its
/// Init(parameter) runs, then the page is pushed on the shell's (or root page's) navigation stack. 007's view
/// models navigate through it too (Core.Services.INavigationService).
/// </summary>
public class NavigationService : INavigationService, Core.Services.INavigationService
{
    private readonly IViewFactory viewFactory;

    public NavigationService(IViewFactory viewFactory)
    {
        this.viewFactory = viewFactory;
    }

    private static INavigation Navigation
    {
        get
        {
            var page = Application.Current?.Windows.FirstOrDefault()?.Page;
            // The shell's current page has its own navigation, so pushes stay inside the visible
            // tab. The result is null when there is no window page, which IsDisplaying checks.
            return (page as Shell)?.CurrentPage?.Navigation ?? page?.Navigation;
        }
    }

    public Task Show<TViewModel>(object parameter = null, bool animate = true, bool hasNavigationBar = true) where TViewModel : class
    {
        var page = viewFactory.GetPage<TViewModel>(parameter);
        // Both flags are set so the bar follows hasNavigationBar whether the page ends up in a
        // Shell or in a NavigationPage.
        Shell.SetNavBarIsVisible(page, hasNavigationBar);
        NavigationPage.SetHasNavigationBar(page, hasNavigationBar);
        return Navigation.PushAsync(page, animate);
    }

    public Task ShowModal<TViewModel>(object parameter = null, bool animate = true) where TViewModel : class
        => Navigation.PushModalAsync(new NavigationPage(viewFactory.GetPage<TViewModel>(parameter)), animate);

    public Task Close(bool animate = true) => Navigation.PopAsync(animate);

    public Task CloseModal(bool animate = true) => Navigation.PopModalAsync(animate);

    public Task CloseToRoot(bool animate = true) => Navigation.PopToRootAsync(animate);

    public bool IsDisplaying<TViewModel>(Func<TViewModel, bool> predicate)
    {
        var navigation = Navigation;
        if (navigation == null)
            return false;
        // SelectMany swaps each NavigationPage for its inner stack. A page matches when its
        // BindingContext is a TViewModel that the predicate accepts.
        return navigation.NavigationStack.Concat(navigation.ModalStack)
            .SelectMany(p => p is NavigationPage n ? n.Navigation.NavigationStack : new[] { p })
            .Any(p => p?.BindingContext is TViewModel viewModel && predicate(viewModel));
    }

    public void ShowMainPage() => ((App)Application.Current).ShowRootPage();

    public Task NavigateToGroupChat(string groupId, string groupName)
        => IsGroupChatViewAlreadyShowing(groupId)
            ? Task.CompletedTask
            : Show<Core.Views.Groups.Chat.GroupChatViewModel>(new Core.Views.Groups.Chat.GroupChatViewModel.NavParameter { GroupId = groupId, GroupName = groupName });

    public bool IsGroupChatViewAlreadyShowing(string groupId)
        => IsDisplaying<Core.Views.Groups.Chat.GroupChatViewModel>(chat => chat.GroupId == groupId);
}
