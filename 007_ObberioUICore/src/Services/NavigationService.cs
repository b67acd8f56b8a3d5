/*
 * Builds pages through the injected IViewFactory and pushes or pops them on an INavigation that
 * the Navigation property picks afresh on each call: the topmost modal page if there is one,
 * otherwise the main page. ShowModal wraps each modal in its own NavigationPage, so later Show
 * calls push inside that modal until CloseModal pops it. ShowMainPage replaces the whole stack
 * with a new root.
 */
using System.Linq;
using System.Threading.Tasks;
using Obberio.UI.Core.Bootstrapper;
using Obberio.UI.Core.Views;
using Obberio.UI.Core.Views.Groups.Chat;
using Xamarin.Forms;

namespace Obberio.UI.Core.Services
{
    /// <summary>
    /// Shows the pages the ViewFactory builds for view models. The app's MainPage is a
    /// NavigationPage; pages are pushed onto it, or onto the top modal page while one is shown.
    /// </summary>
    public class NavigationService : INavigationService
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
                var mainPage = Application.Current.MainPage;
                // With two modals open, the last entry in ModalStack supplies the navigation, so
                // Close pops within that modal and not within the main stack.
                return (mainPage.Navigation.ModalStack.LastOrDefault() ?? mainPage).Navigation;
            }
        }

        public void ShowMainPage()
        {
            SetRoot(viewFactory.GetPage<MainViewModel>());
        }

        public Task Show<TViewModel>(object parameter = null, bool animate = true, bool hasNavigationBar = true) where TViewModel : class
        {
            var page = viewFactory.GetPage<TViewModel>(parameter);
            NavigationPage.SetHasNavigationBar(page, hasNavigationBar);
            // The navigation bar setting is applied before the push, so the bar is already right
            // when the page appears.
            return Navigation.PushAsync(page, animate);
        }

        public Task ShowModal<TViewModel>(object parameter = null, bool animate = true) where TViewModel : class
        {
            var page = viewFactory.GetPage<TViewModel>(parameter);
            return Navigation.PushModalAsync(new NavigationPage(page), animate);
        }

        public Task Close(bool animate = true)
        {
            return Navigation.PopAsync(animate);
        }

        public Task CloseModal(bool animate = true)
        {
            return Navigation.PopModalAsync(animate);
        }

        public Task CloseToRoot(bool animate = true)
        {
            return Navigation.PopToRootAsync(animate);
        }

        public Task NavigateToGroupChat(string groupId, string groupName)
        {
            // Prevents pushing a second chat page for a group whose chat is already on top.
            if (IsGroupChatViewAlreadyShowing(groupId))
            {
                return Task.CompletedTask;
            }

            return Show<GroupChatViewModel>(new GroupChatViewModel.NavParameter { GroupId = groupId, GroupName = groupName });
        }

        public bool IsGroupChatViewAlreadyShowing(string groupId)
        {
            var top = Navigation.NavigationStack.LastOrDefault();
            // Only the top page of the current stack is checked; a chat for the same group lower
            // in the stack does not count.
            return top?.BindingContext is GroupChatViewModel chat && chat.GroupId == groupId;
        }

        private static void SetRoot(Page page)
        {
            Application.Current.MainPage = new NavigationPage(page);
        }
    }
}
