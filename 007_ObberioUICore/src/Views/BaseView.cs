using Xamarin.Forms;

namespace Obberio.UI.Core.Views
{
    /// <summary>
    /// Base of the screens' pages: tells its INavigationAware view model when the page appears and
    /// disappears.
    /// </summary>
    public class BaseView : ContentPage
    {
        /// <summary>
        /// Asks the iOS renderer to shrink the page above the keyboard; other platforms resize on
        /// their own. Also set on pages that are not BaseViews, as an attached property.
        /// </summary>
        public static readonly BindableProperty iOSOnKeyboardResizeViewProperty =
            BindableProperty.CreateAttached("iOSOnKeyboardResizeView", typeof(bool), typeof(BaseView), false);

        public static bool GetiOSOnKeyboardResizeView(BindableObject view) => (bool)view.GetValue(iOSOnKeyboardResizeViewProperty);

        public static void SetiOSOnKeyboardResizeView(BindableObject view, bool value) => view.SetValue(iOSOnKeyboardResizeViewProperty, value);

        public bool iOSOnKeyboardResizeView
        {
            get => (bool)GetValue(iOSOnKeyboardResizeViewProperty);
            set => SetValue(iOSOnKeyboardResizeViewProperty, value);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            (BindingContext as INavigationAware)?.OnViewAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            (BindingContext as INavigationAware)?.OnViewDisappearing();
        }
    }
}
