/*
 * Registers this renderer for every Xamarin.Forms Switch on Android, so each native switch is
 * built from a themed context.
 */
using Android.Content;
using AndroidX.AppCompat.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;

[assembly: ExportRenderer(typeof(Switch), typeof(Obberio.UI.Droid.Renderers.SwitchRenderer))]

namespace Obberio.UI.Droid.Renderers
{
    public class SwitchRenderer : Xamarin.Forms.Platform.Android.AppCompat.SwitchRenderer
    {
        public SwitchRenderer(Context context) : base(context)
        {
        }

        protected override AndroidX.AppCompat.Widget.SwitchCompat CreateNativeControl()
        {
            // The wrapper applies the Switch style to this control alone, not to the whole
            // activity theme.
            var context = new AndroidX.AppCompat.View.ContextThemeWrapper(Context, Resource.Style.Switch);
            return new SwitchCompat(context);

        }

    }
}
