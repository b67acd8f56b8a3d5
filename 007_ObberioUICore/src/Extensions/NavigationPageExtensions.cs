using Xamarin.Forms;

namespace Obberio.UI.Core.Extensions
{
    /// <summary>
    /// Attached properties of a page that its navigation bar reads: whether it shows, its title image and its buttons.
    /// </summary>
    public static class NavigationPageExtensions
    {
        public static readonly BindableProperty HasNavigationBarProperty =
            BindableProperty.CreateAttached("HasNavigationBar", typeof(bool), typeof(NavigationPageExtensions), true,
                propertyChanged: (bindable, oldValue, newValue) => NavigationPage.SetHasNavigationBar(bindable, (bool)newValue));

        public static readonly BindableProperty TitleImageProperty =
            BindableProperty.CreateAttached("TitleImage", typeof(string), typeof(NavigationPageExtensions), null);

        public static readonly BindableProperty HasPrimaryButtonProperty =
            BindableProperty.CreateAttached("HasPrimaryButton", typeof(bool), typeof(NavigationPageExtensions), true);

        public static readonly BindableProperty HasCustomCancelButtonProperty =
            BindableProperty.CreateAttached("HasCustomCancelButton", typeof(bool), typeof(NavigationPageExtensions), true);

        public static bool GetHasNavigationBar(this Page view) => (bool)view.GetValue(HasNavigationBarProperty);

        public static void SetHasNavigationBar(BindableObject view, bool value) => view.SetValue(HasNavigationBarProperty, value);

        public static string GetTitleImage(this Page view) => (string)view.GetValue(TitleImageProperty);

        public static void SetTitleImage(BindableObject view, string value) => view.SetValue(TitleImageProperty, value);

        public static bool GetHasPrimaryButton(this Page view) => (bool)view.GetValue(HasPrimaryButtonProperty);

        public static void SetHasPrimaryButton(BindableObject view, bool value) => view.SetValue(HasPrimaryButtonProperty, value);

        public static bool GetHasCustomCancelButton(this Page view) => (bool)view.GetValue(HasCustomCancelButtonProperty);

        public static void SetHasCustomCancelButton(BindableObject view, bool value) => view.SetValue(HasCustomCancelButtonProperty, value);
    }
}
