/*
 * Declares app navigation: showing the main page, pushing or presenting a page for a view-model
 * type, closing one page, a modal or back to the root, and opening or checking a group chat.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Services
{
    public interface INavigationService
    {
        void ShowMainPage();

        /// <summary>
        /// By default the page is animated and shows a navigation bar, and parameter is null unless
        /// the caller passes one.
        /// </summary>
        Task Show<TViewModel>(object parameter = null, bool animate = true, bool hasNavigationBar = true) where TViewModel : class;

        Task ShowModal<TViewModel>(object parameter = null, bool animate = true) where TViewModel : class;

        Task Close(bool animate = true);

        Task CloseModal(bool animate = true);

        Task CloseToRoot(bool animate = true);        

        Task NavigateToGroupChat(string groupId, string groupName);

        bool IsGroupChatViewAlreadyShowing(string groupId);
    }
}
