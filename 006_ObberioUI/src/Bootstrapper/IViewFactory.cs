/*
 * Returns a MAUI Page for a view-model type, given either as a Type or as a generic argument, with
 * an optional parameter that defaults to null.
 */
using System;
using Microsoft.Maui.Controls;

namespace Obberio.UI.Bootstrapper;

public interface IViewFactory
{
    Page GetPage(Type viewModelType, object parameter = null);
    Page GetPage<TViewModel>(object parameter = null) where TViewModel : class;
}
