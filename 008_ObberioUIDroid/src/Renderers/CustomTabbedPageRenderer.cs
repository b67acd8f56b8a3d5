/*
 * Replaces the renderer for every Forms TabbedPage on Android. It turns off the base renderer's
 * private animation flag through reflection. Whenever the page is set or its current tab changes,
 * it searches all descendant views for the bottom navigation view. It then tells the current
 * page's view model that the view is appearing, but only once a bottom navigation view has been
 * found.
 */
using Android.Content;
using Android.Views;
using Google.Android.Material.BottomNavigation;
using Obberio.UI.Core.Controls;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Views;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;

[assembly: ExportRenderer(typeof(TabbedPage), typeof(Obberio.UI.Droid.Renderers.CustomTabbedPageRenderer))]

namespace Obberio.UI.Droid.Renderers
{
    public class CustomTabbedPageRenderer : TabbedPageRenderer
    {
        private BottomNavigationView bottomNavigationView;

        public CustomTabbedPageRenderer(Context context) : base(context)
        {
            AutoPackage = false;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<TabbedPage> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement == null) return;

            // UseAnimations is non-public on the base renderer, so it is reached by reflection;
            // when the property cannot be found the step is skipped and animations stay as they
            // were.
            PropertyInfo useAnimations = typeof(TabbedPageRenderer).GetProperty("UseAnimations", BindingFlags.NonPublic | BindingFlags.Instance);

            if (useAnimations != null)
            {
                useAnimations.SetValue(this, false);
            }

            SetBottomNavigationView();
            SetBindingContextForCurrentView();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName != nameof(TabbedPage.CurrentPage)) return;

            SetBottomNavigationView();
            SetBindingContextForCurrentView();
        }

        private void SetBottomNavigationView()
        {
            try
            {
                var views = GetAllChildViews(ViewGroup);
                // SingleOrDefault throws if more than one bottom navigation view exists; the
                // exception is logged and the previously stored view is kept.
                if (!(views.SingleOrDefault(x => x is BottomNavigationView) is BottomNavigationView bnv)) return;

                bottomNavigationView = bnv;
            }
            catch (System.Exception ex)
            {
                ex.Log();
            }
        }

        private void SetBindingContextForCurrentView()
        {
            if (bottomNavigationView == null) return;

            (Element.CurrentPage.BindingContext as BaseViewModel)?.OnViewAppearing();
        }

        /// <summary>
        /// Returns every descendant of the given view, not the view itself, unless the view is a
        /// leaf. A leaf child L is added once as a child and again by the recursive call, so it
        /// appears twice, and Distinct removes the repeat.
        /// </summary>
        private List<Android.Views.View> GetAllChildViews(Android.Views.View view)
        {
            if (!(view is ViewGroup vg))
                return new List<Android.Views.View> { view };

            var result = new List<Android.Views.View>();

            for (var i = 0; i < vg.ChildCount; i++)
            {
                Android.Views.View child = vg.GetChildAt(i);

                var list = new List<Android.Views.View> { child };
                list.AddRange(GetAllChildViews(child));

                result.AddRange(list);
            }

            return result.Distinct().ToList();
        }
    }
}
