/*
 * Holds radio-button state as bindable properties: the checked flag, label text, selected and
 * unselected text colours, and font family and size, plus a plain integer Id. Each setter skips
 * unchanged values, writes through SetValue and then raises PropertyChanged. The Checked setter
 * also calls the CheckedChanged delegate between those two steps.
 */
using System;
using Xamarin.Forms;
using XLabs;

namespace Obberio.UI.Core.Controls
{
    public class CustomRadioButton : View
    {
        public static readonly BindableProperty CheckedProperty =
            BindableProperty.Create<CustomRadioButton, bool>(p => p.Checked, false, BindingMode.OneWay);
        /// <summary>
        /// This is a public delegate field, not an event. Assigning it with = replaces any handlers
        /// already attached, and outside code can invoke it.
        /// </summary>
        public EventHandler<XLabs.EventArgs<bool>> CheckedChanged;
        public bool Checked
        {
            get => (bool)GetValue(CheckedProperty);
            // The value is stored before CheckedChanged is called, so handlers that read Checked
            // see the new state. The bool is converted implicitly to XLabs.EventArgs<bool>. A
            // change made by a binding or by a direct SetValue(CheckedProperty) bypasses this
            // setter, so CheckedChanged does not fire for it.
            set
            {
                if (Checked == value)
                    return;
                SetValue(CheckedProperty, value);
                CheckedChanged?.Invoke(this, value);
                OnPropertyChanged(nameof(Checked));
            }
        }

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create<CustomRadioButton, string>(p => p.Text, string.Empty, BindingMode.OneWay);

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set
            {
                // The comparison is ordinal, so strings that differ only in case count as changed.
                if (string.Equals(Text, value, StringComparison.Ordinal))
                    return;
                SetValue(TextProperty, value);
                OnPropertyChanged(nameof(Text));
            }
        }

        public static readonly BindableProperty UnselectedTextColorProperty =
            BindableProperty.Create<CustomRadioButton, Color>(p => p.UnselectedTextColor, Color.Default, BindingMode.OneWay);

        public Color UnselectedTextColor
        {
            get => (Color)GetValue(UnselectedTextColorProperty);
            set
            {
                if (UnselectedTextColor == value)
                    return;
                SetValue(UnselectedTextColorProperty, value);
                OnPropertyChanged(nameof(UnselectedTextColor));
            }
        }

        public static readonly BindableProperty SelectedTextColorProperty =
            BindableProperty.Create<CustomRadioButton, Color>(p => p.SelectedTextColor, Color.Default, BindingMode.OneWay);

        public Color SelectedTextColor
        {
            get => (Color)GetValue(SelectedTextColorProperty);
            set
            {
                if (SelectedTextColor == value)
                    return;
                SetValue(SelectedTextColorProperty, value);
                OnPropertyChanged(nameof(SelectedTextColor));
            }
        }

        /// <summary>
        /// These are registered as attached properties but are read and written through the
        /// instance wrappers below. FontFamily defaults to null and FontSize to -1.
        /// </summary>
        public static readonly BindableProperty FontFamilyProperty =
            BindableProperty.CreateAttached("FontFamily", typeof(string),
                typeof(CustomRadioButton), default(string));

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.CreateAttached("FontSize", typeof(double), typeof(CustomRadioButton), -1D);

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set
            {
                if (FontSize == value)
                    return;
                SetValue(FontSizeProperty, value);
                OnPropertyChanged(nameof(FontSize));
            }
        }

        public string FontFamily
        {
            get => (string)GetValue(FontFamilyProperty);
            set
            {
                if (string.Equals(FontFamily, value, StringComparison.Ordinal))
                    return;
                SetValue(FontFamilyProperty, value);
                OnPropertyChanged(nameof(FontFamily));
            }
        }

        /// <summary>
        /// This is a plain backing field, not a bindable property, so Id cannot be the target of a
        /// binding. It starts at 0.
        /// </summary>
        int id;

        public int Id
        {
            get => id;
            set
            {
                if (id == value)
                    return;
                id = value;
                OnPropertyChanged(nameof(Id));
            }
        }
    }
}
