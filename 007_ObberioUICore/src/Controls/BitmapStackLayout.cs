/*
 * Adds two bindable properties to a StackLayout: a bool flag that binds two-way by default, and an
 * ICommand. Nothing in this class reads either value. Each setter returns early when the value is
 * unchanged; otherwise it stores the value and raises a property-changed notification.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Obberio.UI.Core.Controls
{
    public class BitmapStackLayout : StackLayout
    {
        public static readonly BindableProperty IsBitmapProperty =
            BindableProperty.Create(
                propertyName: nameof(IsBitmap),
                returnType: typeof(bool),
                declaringType: typeof(BitmapStackLayout),
                defaultValue: null,
                defaultBindingMode: BindingMode.TwoWay);

        public bool IsBitmap
        {
            get { return (bool)GetValue(IsBitmapProperty); }
            set
            {
                // Returning on an equal value skips both SetValue and the extra OnPropertyChanged
                // call.
                if (IsBitmap == value)
                    return;

                SetValue(IsBitmapProperty, value);
                OnPropertyChanged();
            }
        }

        public static readonly BindableProperty BitmapCommandProperty =
            BindableProperty.Create(
                propertyName: nameof(BitmapCommand),
                returnType: typeof(ICommand),
                declaringType: typeof(BitmapStackLayout),
                defaultValue: null);

        public ICommand BitmapCommand
        {
            get { return (ICommand)GetValue(BitmapCommandProperty); }
            set
            {
                if (object.Equals(BitmapCommand, value))
                    return;

                SetValue(BitmapCommandProperty, value);
                OnPropertyChanged();
            }
        }
    }
}
