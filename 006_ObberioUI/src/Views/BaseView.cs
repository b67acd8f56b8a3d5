using Microsoft.Maui.Controls;
using Obberio.Infrastructure.IOC;
using Unity;

namespace Obberio.UI.Views;

/// <summary>
/// Base page of the MAUI screens: tells its view model (INavigationAware) when it appears and disappears.
/// BaseViewModel is the view model it was given, the BindingContext unless set otherwise.
/// </summary>
public class BaseView : ContentPage
{
    public static readonly BindableProperty BaseViewModelProperty =
        BindableProperty.Create(nameof(BaseViewModel), typeof(object), typeof(BaseView));

    public object BaseViewModel
    {
        get => GetValue(BaseViewModelProperty) ?? BindingContext;
        set => SetValue(BaseViewModelProperty, value);
    }

    protected T Resolve<T>() => UnityIOC.Container.Resolve<T>();

    protected override void OnAppearing()
    {
        base.OnAppearing();
        (BaseViewModel as Core.Views.INavigationAware)?.OnViewAppearing();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        (BaseViewModel as Core.Views.INavigationAware)?.OnViewDisappearing();
    }
}

/// <summary>
/// The base page of forms with text input; on iOS its handler pads the page above the keyboard.
/// </summary>
public class BaseView2 : BaseView
{
}
