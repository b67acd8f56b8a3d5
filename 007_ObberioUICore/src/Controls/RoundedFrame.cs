/*
 * A Frame subclass that publishes fixed shadow values as statics: an offset, black, a preset
 * colour value and an 8-unit radius. It also adds a bindable ShadowOpacity that defaults to 0.2.
 * Nothing in this class reads any of them.
 */
using System.Drawing;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;

namespace Obberio.UI.Core.Controls
{
    public class RoundedFrame : Frame
    {
        public static readonly SizeF ShadowOffset = new SizeF(0f, 3f);
        public static readonly Color ShadowColor = Color.Black;
        public static readonly Color ShadowColorWithOpacity = Color.FromHex("#14000000");
        public const float ShadowRadius = 8f;

        public static readonly BindableProperty ShadowOpacityProperty =
            BindableProperty.Create(
                propertyName: nameof(ShadowOpacity),
                returnType: typeof(float),
                declaringType: typeof(RoundedFrame),
                defaultValue: 0.2f);

        public float ShadowOpacity
        {
            get { return (float)GetValue(ShadowOpacityProperty); }
            set
            {
                // When the value is equal, the setter returns without storing it or raising a
                // notification.
                if (ShadowOpacity == value)
                    return;

                SetValue(ShadowOpacityProperty, value);
                OnPropertyChanged();
            }
        }
    }
}
