using Obberio.UI.Services;

namespace Obberio.UI.Views;
/// <summary>
/// 006's view models; 007's view models implement only the base (Obberio.UI.Core.Views.INavigationAware), which
/// the views call when they appear.
/// </summary>
public interface INavigationAware : Core.Views.INavigationAware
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
