using Obberio.UI.Services;

namespace Obberio.UI.Views;
public interface INavigationAware
{
    /// <summary>
    /// Each view model exposes the navigation service it uses.
    /// </summary>
    INavigationService NavigationService { get; }
    bool IsBusy { get; set; }
    /// <summary>
    /// Called by the view when it appears. Pair it with OnViewDisappearing to undo any work done
    /// here.
    /// </summary>
    void OnViewAppearing();
    void OnViewDisappearing();
}
