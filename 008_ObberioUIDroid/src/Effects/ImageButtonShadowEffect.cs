/*
 * Turns on the Xamarin.Forms Android-specific shadow of an ImageButton, with a fixed shadow
 * colour, a radius of 1 and an offset of (1, 1). The same settings are written when the effect
 * attaches and again after every property change of the element, whatever property changed.
 * Elements that are not ImageButtons are left alone.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using XForms = Xamarin.Forms.Platform.Android;

[assembly: ExportEffect(typeof(Obberio.UI.Droid.Effects.ImageButtonShadowEffect), nameof(Obberio.UI.Droid.Effects.ImageButtonShadowEffect))]

namespace Obberio.UI.Droid.Effects
{
    public class ImageButtonShadowEffect : XForms.PlatformEffect
    {
        protected override void OnAttached()
        {
            if (!(Element is Xamarin.Forms.ImageButton imageButton)) return;
            // Any exception raised while applying the shadow settings is caught and discarded, so
            // attaching the effect does not fail because of it.
            try
            {
                imageButton.OnThisPlatform()
                    .SetIsShadowEnabled(true)
                    .SetShadowColor(Color.FromHex("#26000000"))
                    .SetShadowRadius(1)
                    .SetShadowOffset(new Size(1, 1));
            }
            catch (Exception) { }
        }

        protected override void OnDetached() { }

        protected override void OnElementPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);
            if (!(Element is Xamarin.Forms.ImageButton imageButton)) return;
            try
            {
                imageButton.OnThisPlatform()
                    .SetIsShadowEnabled(true)
                    .SetShadowColor(Color.FromHex("#26000000"))
                    .SetShadowRadius(1)
                    .SetShadowOffset(new Size(1, 1));
            }
            catch (Exception) { }
        }
    }
}
