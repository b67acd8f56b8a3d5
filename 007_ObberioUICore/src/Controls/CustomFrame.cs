/*
 * Extends Frame with two bindable properties: CustomRadius, a Thickness that defaults to zero on
 * every side, and BorderWidth, an int that defaults to 1. Both bind one-way by default, and
 * nothing in this class reads them.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Controls
{
    public class CustomFrame : Frame
    {
        public static readonly BindableProperty CustomRadiusProperty =
            BindableProperty.Create(propertyName: nameof(CustomRadius), returnType: typeof(Thickness), declaringType: typeof(CustomFrame), defaultValue: new Thickness(0,0,0,0), defaultBindingMode: BindingMode.OneWay);

        public Thickness CustomRadius
        {
            get => (Thickness)GetValue(CustomRadiusProperty);
            // The setter returns early when the value is unchanged. Otherwise it stores the value
            // through SetValue and then raises PropertyChanged by name. Bindings write through
            // SetValue directly, so they skip this setter.
            set
            {
                if (CustomRadius == value)
                    return;
                SetValue(CustomRadiusProperty, value);
                OnPropertyChanged(nameof(CustomRadius));
            }
        }

        public static readonly BindableProperty BorderWidthProperty =
           BindableProperty.Create(propertyName: nameof(BorderWidth), returnType: typeof(int), declaringType: typeof(CustomFrame), defaultValue:1, defaultBindingMode: BindingMode.OneWay);

        public int BorderWidth
        {
            get => (int)GetValue(BorderWidthProperty);
            set
            {
                if (BorderWidth == value)
                    return;
                SetValue(BorderWidthProperty, value);
                OnPropertyChanged(nameof(BorderWidth));
            }
        }
    }
}
