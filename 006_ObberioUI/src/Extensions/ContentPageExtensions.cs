/*
 * Declares an attached BackgroundAspect property of type Aspect, with the static Get/Set accessors
 * that XAML uses to read and assign it on any bindable object. Reading it returns Fill until a
 * value has been set.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Obberio.UI.Extensions;

public static class ContentPageExtensions
{
    public static readonly BindableProperty BackgroundAspectProperty =
        BindableProperty.CreateAttached(
            propertyName: "BackgroundAspect",
            returnType: typeof(Aspect),
            declaringType: typeof(ContentPageExtensions),
            defaultValue: Aspect.Fill);

    public static Aspect GetBackgroundAspect(BindableObject view)
    {
        return (Aspect)view.GetValue(BackgroundAspectProperty);
    }

    public static void SetBackgroundAspect(BindableObject view, Aspect value)
    {
        view.SetValue(BackgroundAspectProperty, value);
    }
}
