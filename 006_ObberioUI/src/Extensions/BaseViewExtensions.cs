/*
 * Declares an attached bool property, HideTitle, that defaults to false and can be set on any
 * BindableObject. The static Get/Set pair is the accessor form that MAUI XAML uses to resolve
 * attached properties.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Platform;

namespace Obberio.UI.Extensions;

public static class BaseViewExtensions
{
    #region HideTitle

    public static readonly BindableProperty HideTitleProperty =
        BindableProperty.CreateAttached(
            propertyName: "HideTitle",
            returnType: typeof(bool),
            declaringType: typeof(BaseViewExtensions),
            defaultValue: false);

    public static bool GetHideTitle(BindableObject view) => (bool)view.GetValue(HideTitleProperty);
    public static void SetHideTitle(BindableObject view, bool value) => view.SetValue(HideTitleProperty, value);

    #endregion
}
