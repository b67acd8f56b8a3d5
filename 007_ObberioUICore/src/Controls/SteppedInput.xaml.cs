/*
 * A numeric stepper built on a StackLayout whose XAML supplies a Label and an Entry named
 * ValueEntry. The bindable Value holds the number. Its change callback writes it into the entry,
 * and the entry's TextChanged handler parses typed text, clamps it between Minimum and Maximum and
 * stores it back in Value. The increase and decrease handlers move Value by Increment. Text
 * reaches the Label through its own change callback.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SteppedInput : StackLayout
    {
        /// <summary>
        /// Text binds TwoWay by default, and its change callback copies each new string into the
        /// Label, so the caption follows the bound source.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(propertyName: "Text",
                                                                                returnType: typeof(string),
                                                                                declaringType: typeof(SteppedInput),
                                                                                defaultValue: string.Empty,
                                                                                defaultBindingMode: BindingMode.TwoWay,
                                                                                validateValue: null,
                                                                                propertyChanged: OnTextPropertyChanged);

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set
            {
                // An ordinal comparison means only a character-for-character different string is
                // stored; an equal string returns before SetValue.
                if (string.Equals(Text, value, StringComparison.Ordinal))
                    return;
                SetValue(TextProperty, value);
                OnPropertyChanged(nameof(Text));
            }
        }

        /// <summary>
        /// Increment has no change callback. It is read only when a button is clicked, so a new
        /// step size applies from the next click.
        /// </summary>
        public static readonly BindableProperty IncrementProperty = BindableProperty.Create(propertyName: "Increment",
                                                                      returnType: typeof(decimal),
                                                                      declaringType: typeof(SteppedInput),
                                                                      defaultValue: null,
                                                                      defaultBindingMode: BindingMode.TwoWay,
                                                                      validateValue: null,
                                                                      propertyChanged: null);

        public decimal Increment
        {
            get { return (decimal)GetValue(IncrementProperty); }
            set
            {
                if (decimal.Equals(Increment, value))
                    return;
                SetValue(IncrementProperty, value);
                OnPropertyChanged(nameof(Increment));
            }
        }

        /// <summary>
        /// Minimum and Maximum have no change callbacks, so changing either does not re-clamp the
        /// current Value. They are read only by the button checks and when the entry text changes.
        /// </summary>
        public static readonly BindableProperty MinimumProperty = BindableProperty.Create(propertyName: "Minimum",
                                                                    returnType: typeof(decimal),
                                                                    declaringType: typeof(SteppedInput),
                                                                    defaultValue: null,
                                                                    defaultBindingMode: BindingMode.TwoWay,
                                                                    validateValue: null,
                                                                    propertyChanged: null);

        public decimal Minimum
        {
            get { return (decimal)GetValue(MinimumProperty); }
            set
            {
                if (decimal.Equals(Minimum, value))
                    return;
                SetValue(MinimumProperty, value);
                OnPropertyChanged(nameof(Minimum));
            }
        }

        public static readonly BindableProperty MaximumProperty = BindableProperty.Create(propertyName: "Maximum",
                                                                     returnType: typeof(decimal),
                                                                     declaringType: typeof(SteppedInput),
                                                                     defaultValue: null,
                                                                     defaultBindingMode: BindingMode.TwoWay,
                                                                     validateValue: null,
                                                                     propertyChanged: null);

        public decimal Maximum
        {
            get { return (decimal)GetValue(MaximumProperty); }
            set
            {
                if (decimal.Equals(Maximum, value))
                    return;
                SetValue(MaximumProperty, value);
                OnPropertyChanged(nameof(Maximum));
            }
        }

        /// <summary>
        /// Value defaults to TwoWay, so stepped and typed numbers reach a bound source unless
        /// the binding asks for another mode.
        /// </summary>
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(propertyName: "Value",
                                                                     returnType: typeof(decimal),
                                                                     declaringType: typeof(SteppedInput),
                                                                     defaultValue: null,
                                                                     defaultBindingMode: BindingMode.TwoWay,
                                                                     validateValue: null,
                                                                     propertyChanged: OnValuePropertyChanged);

        public decimal Value
        {
            get { return (decimal)GetValue(ValueProperty); }
            set
            {
                // Returning on an equal value ends the round trip Value, then entry text, then
                // TextChanged, then Value again, which would otherwise repeat on every write.
                if (decimal.Equals(Value, value))
                    return;
                SetValue(ValueProperty, value);
                OnPropertyChanged(nameof(Value));
            }
        }

        private static void OnTextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is SteppedInput input))
                return;
            input.Label.Text = newValue as string;
        }

        private static void OnValuePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is SteppedInput input))
                return;
            // decimal.ToString uses the current culture, the same culture decimal.TryParse uses in
            // ValueEntry_TextChanged, so written text parses back to the same number.
            input.ValueEntry.Text = newValue != null ? newValue.ToString() : null;
        }

        public SteppedInput()
        {
            InitializeComponent();
        }

        void Increase_Clicked(object sender, EventArgs e)
        {
            // The step is skipped only when Value exactly equals Maximum. For example, with Value
            // 4 and Increment 2, a click sets Value to 6 and the entry shows "6".
            if (Value == Maximum)
                return;
            Value += Increment;
            ValueEntry.Text = Value.ToString();
        }

        void Decrease_Clicked(object sender, EventArgs e)
        {
            // The step is skipped only when Value exactly equals Minimum. For example, with Value
            // 6 and Increment 2, a click sets Value to 4.
            if (Value == Minimum)
                return;
            Value -= Increment;
            ValueEntry.Text = Value.ToString();
        }

        void ValueEntry_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Text that does not parse, such as an empty entry or a lone "-", leaves Value
            // unchanged while the entry keeps showing that text.
            if (!decimal.TryParse(e.NewTextValue, out decimal newValue)) return;
            // Clamping comes before the assignment. With Minimum 0 and Maximum 10, typing "15"
            // stores 10. The Value callback then rewrites the entry to "10", and that TextChanged
            // parses 10, which equals Value, so the setter returns.
            if (newValue > Maximum) newValue = Maximum;
            if (newValue < Minimum) newValue = Minimum;
            Value = newValue;
        }
    }
}
