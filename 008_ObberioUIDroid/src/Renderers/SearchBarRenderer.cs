/*
 * Restyles the Xamarin.Forms Android search bar: the inner text box loses its background, the
 * whole view gets a rounded-square drawable, and touches on the close button go to this renderer's
 * handler. The text box is found by walking fixed child positions and the close button by its
 * platform id; when either is missing, that step is skipped. When the touch is released, a
 * SearchBarWithCancel element is told of the cancel, and the soft keyboard is hidden from
 * whichever view has focus.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Obberio.UI.Core.Controls;

using AndroidX.Core.Content;
using Plugin.CurrentActivity;

[assembly: ExportRenderer(typeof(SearchBar), typeof(Obberio.UI.Droid.Renderers.SearchBarRenderer))]

namespace Obberio.UI.Droid.Renderers
{
    public class SearchBarRenderer : Xamarin.Forms.Platform.Android.SearchBarRenderer, Android.Views.View.IOnTouchListener
    {
        public SearchBarRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<SearchBar> e)
        {
            base.OnElementChanged(e);

            var searchView = Control;
            if (searchView == null)
                return;

            // The walk goes from child 0 to its child 2 and then to that child's child 1; any step
            // that is not a LinearLayout yields null.
            LinearLayout parentContainer = Control.GetChildAt(0) as LinearLayout;
            LinearLayout textBox = null;

            if (parentContainer != null)
            {
                var child = parentContainer.GetChildAt(2) as LinearLayout;
                textBox = (child != null ? child.GetChildAt(1) : null) as LinearLayout;
            }

            // GetIdentifier returns 0 when no resource has this full name.
            var closeButtonId = Control.Resources.GetIdentifier("android:id/search_close_btn", null, null);

            // FindViewById searches the renderer's own view tree.
            var closeButton = closeButtonId != 0 ? FindViewById<ImageView>(closeButtonId) : null;
            closeButton?.SetOnTouchListener(this);

            if (textBox != null)
                textBox.Background = null;

            // The rounded background is set on each element change that has a control.
            searchView.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.edit_rounded_square_background);
        }

        /// <summary>
        /// Only the up event of a touch on the close button raises the cancel. Returning true
        /// consumes the event, so the button's own clear action does not run.
        /// </summary>
        public bool OnTouch(Android.Views.View v, MotionEvent e)
        {
            if (e.Action != MotionEventActions.Up)
                return true;

            (Element as SearchBarWithCancel)?.NotifyCancelled();

            // The keyboard is hidden using the window token of the current activity's focused
            // view; without a focused view, nothing is hidden.
            var imm = (Android.Views.InputMethods.InputMethodManager)global::Android.App.Application.Context.GetSystemService(global::Android.Content.Context.InputMethodService);
            var view = CrossCurrentActivity.Current.Activity.CurrentFocus;
            if (view != null)
                imm.HideSoftInputFromWindow(view.WindowToken, 0);

            return true;
        }
    }
}
