/*
 * Navigation keyed by view-model type: show a page or modal for TViewModel with an optional
 * parameter, close it, close a modal, return to root, or test what is displayed; animate defaults
 * to true.
 */
using System;
using System.Threading.Tasks;
using Obberio.UI.Views;

namespace Obberio.UI.Services;

public interface INavigationService
{
    Task Show<TViewModel>(
        object parameter = null,
        bool animate = true,
        bool hasNavigationBar = true) where TViewModel : class;

    Task ShowModal<TViewModel>(
        object parameter = null,
        bool animate = true) where TViewModel : class;

    Task Close(bool animate = true);
    Task CloseModal(bool animate = true);
    Task CloseToRoot(bool animate = true);
    bool IsDisplaying<TViewModel>(Func<TViewModel, bool> predicate);
}
