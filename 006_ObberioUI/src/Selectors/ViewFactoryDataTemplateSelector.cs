/*
 * Picks a view for a bound item by naming convention. The item's full type name has its last
 * "ViewModel" replaced with "View", and that type is created by reflection with the item as its
 * binding context. The item's public parameterless Init method, if it has one, is then run.
 * Type.GetType with no assembly name searches only the calling assembly and the core library, so
 * views must live there.
 */
using System;
using System.Reflection;
using Microsoft.Maui.Controls;

namespace Obberio.UI.Selectors;

public class ViewFactoryDataTemplateSelector : DataTemplateSelector
{
    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        // Resolve the ViewModel type to View type
        var viewmodel = item;

        if (viewmodel == null)
        {
            return null;
        }

        // A new template is returned per call, and its factory runs each time the template is
        // realized, so Init runs again on the same item for every view built.
        return new DataTemplate(() =>
        {
            var viewModelType = viewmodel.GetType();
            var viewType = GetViewModelTypeForViewType(viewModelType);

            if (viewType == null)
            {
                return null;
            }

            var view = (VisualElement)Activator.CreateInstance(viewType);
            view.BindingContext = viewmodel;

            var initDelegate = GetInitDelegate(viewModelType, viewmodel);

            if (initDelegate == null)
            {
                return view;
            }

            initDelegate();
            return view;
        });
    }

    private Type GetViewModelTypeForViewType(Type viewModelType)
    {
        var viewModelFullname = viewModelType.FullName;
        // Only the last match is replaced: App.ViewModels.MainViewModel becomes
        // App.ViewModels.MainView.
        var index = viewModelFullname.LastIndexOf("ViewModel", StringComparison.Ordinal);

        if (index == -1)
        {
            return null;
        }

        var viewFullname = viewModelFullname.Remove(index, "ViewModel".Length)
            .Insert(index, "View");

        return Type.GetType(viewFullname);
    }

    private static Action GetInitDelegate(Type viewModelType, object viewModel)
    {
        var initMethod = viewModelType.GetRuntimeMethod("Init", []);
        if (initMethod == null)
        {
            return null;
        }

        return () => { initMethod.Invoke(viewModel, null); };
    }
}
