/*
 * Declares page lookup by view-model type, given as a Type value or a generic argument, with an
 * optional parameter.
 */
using System;
using Xamarin.Forms;

namespace Obberio.UI.Core.Bootstrapper
{
    public interface IViewFactory
    {
        Page GetPage(Type viewModelType, object parameter = null);
        Page GetPage<TViewModel>(object parameter = null) where TViewModel : class;
    }
}
