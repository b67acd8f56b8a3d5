/*
 * Contract pairing a navigation service with callbacks for a view appearing and disappearing.
 */
using Obberio.UI.Core.Services;

namespace Obberio.UI.Core.Views
{
    public interface INavigationAware
    {
        INavigationService NavigationService { get; }

        void OnViewAppearing();
        void OnViewDisappearing();
    }
}
