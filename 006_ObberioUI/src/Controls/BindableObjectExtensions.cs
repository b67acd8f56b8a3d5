/*
 * Typed wrapper over BindableObject.GetValue that casts the stored value to T.
 */
using Microsoft.Maui.Controls;

namespace Obberio.UI.Controls;

public static class BindableObjectExtensions
{
    public static T GetValue<T>(this BindableObject bindableObject, BindableProperty property) => (T)bindableObject.GetValue(property);
}
