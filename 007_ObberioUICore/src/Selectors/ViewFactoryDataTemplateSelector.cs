using System;
using System.Reflection;
using Xamarin.Forms;

namespace Obberio.UI.Core.Selectors
{
    /// <summary>
    /// Picks a view by naming convention from the view model's type ("...ViewModel" to "...View"),
    /// binds the view model to it and runs its parameterless Init, if any.
    /// </summary>
    public class ViewFactoryDataTemplateSelector : DataTemplateSelector
    {
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item == null)
            {
                return null;
            }

            return new DataTemplate(() =>
            {
                var viewModelType = item.GetType();
                var viewModelName = viewModelType.FullName;
                var index = viewModelName.LastIndexOf("ViewModel", StringComparison.Ordinal);
                var viewType = index == -1 ? null : viewModelType.Assembly.GetType(viewModelName.Remove(index, "ViewModel".Length).Insert(index, "View"));
                if (viewType == null)
                {
                    return null;
                }

                var view = (BindableObject)Activator.CreateInstance(viewType);
                view.BindingContext = item;
                viewModelType.GetRuntimeMethod("Init", Type.EmptyTypes)?.Invoke(item, null);
                return view;
            });
        }
    }
}
