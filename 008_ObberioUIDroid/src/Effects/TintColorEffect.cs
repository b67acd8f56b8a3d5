/*
 * Tints an image view's current drawable with the element's tint color using SrcIn blending, which
 * keeps the drawable's shape and replaces its colors.
 */
using Xamarin.Forms.Platform.Android;
using Android.Widget;
using Android.Graphics;
using Obberio.UI.Core.Extensions;
using Xamarin.Forms;
using Android;

[assembly: ExportEffect(typeof(Obberio.UI.Droid.Effects.TintColorEffect), nameof(Obberio.UI.Droid.Effects.TintColorEffect))]

namespace Obberio.UI.Droid.Effects
{
    public class TintColorEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            var color = ImageExtensions.GetTintColor(Element);

            // Default means no tint was set, and non-image controls are ignored. The tint is
            // applied once on attach, and detach leaves it in place.
            if (color == Xamarin.Forms.Color.Default)
            {
                return;
            }

            if (!(Control is ImageView control))
            {
                return;
            }

            control.Drawable?.SetColorFilter(color.ToAndroid(), PorterDuff.Mode.SrcIn);
        }

        protected override void OnDetached()
        {
        }
    }
}
