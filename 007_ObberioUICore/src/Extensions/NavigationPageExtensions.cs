/*
 * Attached bindable properties of a Page for its navigation bar, each a static field with a getter
 * typed to Page and a setter taking any BindableObject. Only HasNavigationBar acts on a change: it
 * copies the new value into Xamarin.Forms' own NavigationPage.HasNavigationBar, which keeps the
 * two in step. The other properties are stored values that the getters return unchanged. Each
 * button is described by a separate text and ICommand pair.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Obberio.UI.Core.Extensions
{
    /// <summary>
    /// Attached properties of a page that its navigation bar reads: whether it shows, its title image and its buttons.
    /// </summary>
    public static class NavigationPageExtensions
    {
        /// <summary>
        /// The propertyChanged callback runs only when the value actually changes. A page that
        /// never sets this, or sets it to the default true, leaves NavigationPage.HasNavigationBar
        /// untouched, while setting false and then true updates it both times. The (bool)newValue
        /// cast holds because the declared type is bool.
        /// </summary>
        public static readonly BindableProperty HasNavigationBarProperty =
            BindableProperty.CreateAttached("HasNavigationBar", typeof(bool), typeof(NavigationPageExtensions), true,
                propertyChanged: (bindable, oldValue, newValue) => NavigationPage.SetHasNavigationBar(bindable, (bool)newValue));

        public static readonly BindableProperty TitleImageProperty =
            BindableProperty.CreateAttached("TitleImage", typeof(string), typeof(NavigationPageExtensions), null);

        /// <summary>
        /// Both button flags default to true, so GetHasPrimaryButton and GetHasCustomCancelButton
        /// return true for any page that has not set them.
        /// </summary>
        public static readonly BindableProperty HasPrimaryButtonProperty =
            BindableProperty.CreateAttached("HasPrimaryButton", typeof(bool), typeof(NavigationPageExtensions), true);

        public static readonly BindableProperty HasCustomCancelButtonProperty =
            BindableProperty.CreateAttached("HasCustomCancelButton", typeof(bool), typeof(NavigationPageExtensions), true);

        /// <summary>
        /// OverrideTitleSetEmpty and HideTitle are separate flags, both false by default; nothing
        /// here touches Page.Title, which keeps its value either way.
        /// </summary>
        public static readonly BindableProperty OverrideTitleSetEmptyProperty =
            BindableProperty.CreateAttached("OverrideTitleSetEmpty", typeof(bool), typeof(NavigationPageExtensions), false);

        public static readonly BindableProperty HideTitleProperty =
            BindableProperty.CreateAttached("HideTitle", typeof(bool), typeof(NavigationPageExtensions), false);

        /// <summary>
        /// Text and command are stored independently. A page can set a command with a null text, or
        /// the reverse, and nothing here checks that both are present.
        /// </summary>
        public static readonly BindableProperty PrimaryButtonTextProperty =
            BindableProperty.CreateAttached("PrimaryButtonText", typeof(string), typeof(NavigationPageExtensions), null);

        public static readonly BindableProperty PrimaryButtonCommandProperty =
            BindableProperty.CreateAttached("PrimaryButtonCommand", typeof(ICommand), typeof(NavigationPageExtensions), null);

        public static readonly BindableProperty CustomCancelButtonTextProperty =
            BindableProperty.CreateAttached("CustomCancelButtonText", typeof(string), typeof(NavigationPageExtensions), null);

        /// <summary>
        /// The command is only stored; neither it nor PrimaryButtonCommand is executed or checked
        /// for CanExecute in this class.
        /// </summary>
        public static readonly BindableProperty CustomCancelButtonCommandProperty =
            BindableProperty.CreateAttached("CustomCancelButtonCommand", typeof(ICommand), typeof(NavigationPageExtensions), null);

        public static bool GetHasNavigationBar(this Page view) => (bool)view.GetValue(HasNavigationBarProperty);

        public static void SetHasNavigationBar(BindableObject view, bool value) => view.SetValue(HasNavigationBarProperty, value);

        public static string GetTitleImage(this Page view) => (string)view.GetValue(TitleImageProperty);

        public static void SetTitleImage(BindableObject view, string value) => view.SetValue(TitleImageProperty, value);

        public static bool GetHasPrimaryButton(this Page view) => (bool)view.GetValue(HasPrimaryButtonProperty);

        public static void SetHasPrimaryButton(BindableObject view, bool value) => view.SetValue(HasPrimaryButtonProperty, value);

        public static bool GetHasCustomCancelButton(this Page view) => (bool)view.GetValue(HasCustomCancelButtonProperty);

        public static void SetHasCustomCancelButton(BindableObject view, bool value) => view.SetValue(HasCustomCancelButtonProperty, value);

        public static bool GetOverrideTitleSetEmpty(this Page view) => (bool)view.GetValue(OverrideTitleSetEmptyProperty);

        public static void SetOverrideTitleSetEmpty(BindableObject view, bool value) => view.SetValue(OverrideTitleSetEmptyProperty, value);

        public static bool GetHideTitle(this Page view) => (bool)view.GetValue(HideTitleProperty);

        public static void SetHideTitle(BindableObject view, bool value) => view.SetValue(HideTitleProperty, value);

        public static string GetPrimaryButtonText(this Page view) => (string)view.GetValue(PrimaryButtonTextProperty);

        public static void SetPrimaryButtonText(BindableObject view, string value) => view.SetValue(PrimaryButtonTextProperty, value);

        public static ICommand GetPrimaryButtonCommand(this Page view) => (ICommand)view.GetValue(PrimaryButtonCommandProperty);

        public static void SetPrimaryButtonCommand(BindableObject view, ICommand value) => view.SetValue(PrimaryButtonCommandProperty, value);

        public static string GetCustomCancelButtonText(this Page view) => (string)view.GetValue(CustomCancelButtonTextProperty);

        public static void SetCustomCancelButtonText(BindableObject view, string value) => view.SetValue(CustomCancelButtonTextProperty, value);

        public static ICommand GetCustomCancelButtonCommand(this Page view) => (ICommand)view.GetValue(CustomCancelButtonCommandProperty);

        public static void SetCustomCancelButtonCommand(BindableObject view, ICommand value) => view.SetValue(CustomCancelButtonCommandProperty, value);
    }
}
