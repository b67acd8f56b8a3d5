/*
 * Forms effect that, on attach, looks for a bottom navigation view as the second child of the
 * container's first child. It forces that view's item labels to always show and gives the active
 * item the app's bottom-navigation text style. If either view is not where expected it does
 * nothing, and detaching leaves the settings in place.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Google.Android.Material.BottomNavigation;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AndroidX.AppCompat.Widget;
using AView = Android.Views.View;

[assembly: ExportEffect(typeof(Obberio.UI.Droid.Effects.NoShiftEffect), nameof(Obberio.UI.Droid.Effects.NoShiftEffect))]

namespace Obberio.UI.Droid.Effects
{
    public class NoShiftEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            var frameLayout = Container.GetChildAt(0) as ViewGroup;
            if (frameLayout == null) return;

            var bottomNavItem = frameLayout.GetChildAt(1) as BottomNavigationView;
            if (bottomNavItem == null) return;

            bottomNavItem.LabelVisibilityMode = LabelVisibilityMode.LabelVisibilityLabeled;
            bottomNavItem.ItemTextAppearanceActive = Resource.Style.Obberio_BottomNavigationTextStyle;
        }

        protected override void OnDetached() { }
    }
}
