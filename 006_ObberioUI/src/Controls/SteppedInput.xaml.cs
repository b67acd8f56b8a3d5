/*
 * A numeric stepper control that keeps a nullable decimal Value in step with a text entry, with
 * optional Minimum and Maximum bounds and a step Increment. Value binds two-way by default, and
 * its property-changed callback writes each new value into the entry's text. The increase and
 * decrease handlers apply Default on the first click, then step and clamp. Typed text is parsed
 * and clamped in the text-changed handler, which writes the result back into Value.
 */
using System.Runtime.CompilerServices;

namespace Obberio.UI.Controls;

public partial class SteppedInput
{
#region Step Property
    public static readonly BindableProperty IncrementProperty =
        BindableProperty.Create(
            nameof(Increment),
            typeof(decimal),
            typeof(SteppedInput));

    public decimal Increment
    {
        get => (decimal)GetValue(IncrementProperty);
        set
        {
            // Setting an equal value returns early, so no extra change notification is raised.
            if (Nullable.Equals(Increment, value))
                return;
            SetValue(IncrementProperty, value);
            OnPropertyChanged(nameof(Increment));
        }
    }
#endregion

#region Minimum Property
    public static readonly BindableProperty MinimumProperty =
        BindableProperty.Create(
            nameof(Minimum),
            typeof(decimal?),
            typeof(SteppedInput));

    public decimal? Minimum
    {
        get => (decimal?)GetValue(MinimumProperty);
        set
        {
            if (Nullable.Equals(Minimum, value))
                return;
            SetValue(MinimumProperty, value);
            OnPropertyChanged(nameof(Minimum));
        }
    }
#endregion

#region Maximum Property
    public static readonly BindableProperty MaximumProperty =
        BindableProperty.Create(
            nameof(Maximum),
            typeof(decimal?),
            typeof(SteppedInput));

    public decimal? Maximum
    {
        get => (decimal?)GetValue(MaximumProperty);
        set
        {
            if (Nullable.Equals(Maximum, value))
                return;
            SetValue(MaximumProperty, value);
            OnPropertyChanged(nameof(Maximum));
        }
    }
#endregion

#region Value Property
    public static readonly BindableProperty ValueProperty =
        BindableProperty.Create(
            nameof(Value),
            typeof(decimal?),
            typeof(SteppedInput),
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: OnValuePropertyChanged);

    public decimal? Value
    {
        get => (decimal?)GetValue(ValueProperty);
        set
        {
            if (Nullable.Equals(Value, value))
                return;
            SetValue(ValueProperty, value);
            OnPropertyChanged(nameof(Value));
        }
    }

    private static void OnValuePropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is not SteppedInput stepper)
            return;

        // A null value sets the entry's text to null, leaving the box empty.
        stepper.ValueEntry.Text = newValue?.ToString();
    }
#endregion

#region Default Entry Property
    /// <summary>
    /// The value that will be entered first
    /// </summary>
    public static readonly BindableProperty DefaultProperty =
        BindableProperty.Create(
            nameof(Default),
            typeof(decimal?),
            typeof(SteppedInput));

    public decimal? Default
    {
        get => (decimal?)GetValue(DefaultProperty);
        set
        {
            if (Nullable.Equals(Default, value))
                return;
            SetValue(DefaultProperty, value);
            OnPropertyChanged(nameof(Default));
        }
    }

    /// <summary>
    /// Only the click handlers set this, and nothing here sets it back to false, so Default is
    /// applied by the first increase or decrease click only.
    /// </summary>
    private bool isDefaultSet = false;
#endregion
    public SteppedInput()
    {
        InitializeComponent();
    }

    #region Click Events

    private void Increase_Clicked(object sender, EventArgs e)
    {
        // With a Default present, the first click only loads Default into Value and does not step.
        if (Default.HasValue && !isDefaultSet)
        {
            Value = Default;
            ValueEntry.Text = Value.ToString();
            isDefaultSet = true;
            return;
        }

        // If Value is null, this comparison is false and Value + Increment is null, so Value stays
        // null after the click.
        if (Maximum != null && Value >= Maximum)
            return;

        // For example, with Value 9, Increment 2 and Maximum 10, the sum 11 is over the bound, so
        // Value becomes 10; the next click then returns at the check above.
        Value = Maximum != null && Value + Increment > Maximum ? Maximum : Value + Increment;
        ValueEntry.Text = Value.ToString();
    }

    private void Decrease_Clicked(object sender, EventArgs e)
    {
        if (Default.HasValue && !isDefaultSet)
        {
            Value = Default;
            ValueEntry.Text = Value.ToString();
            isDefaultSet = true;
            return;
        }

        if (Minimum != null && Value <= Minimum)
            return;

        // For example, with Value 1, Increment 2 and Minimum 0, the difference -1 is under the
        // bound, so Value becomes 0.
        Value = Minimum != null && Value - Increment < Minimum ? Minimum : Value - Increment;
        ValueEntry.Text = Value.ToString();
    }

    private void ValueEntry_TextChanged(object sender, TextChangedEventArgs e)
    {
        // Empty text clears Value; unparsable text is ignored, and Value keeps its last number.
        if (string.IsNullOrEmpty(e.NewTextValue))
        {
            Value = null;
            return;
        }

        // Parsing uses the current culture, so the accepted decimal separator depends on the
        // device settings.
        if (!decimal.TryParse(e.NewTextValue, out decimal newValue))
            return;

        // For example, typing 150 with Maximum 100 sets Value to 100. Maximum is checked before
        // Minimum, so if Minimum is above Maximum, Minimum wins.
        if (Maximum != null && newValue > Maximum)
            newValue = Maximum.Value;

        if (Minimum != null && newValue < Minimum)
            newValue = Minimum.Value;

        Value = newValue;
        // A clamped number is written back (also where Value already held it), so the box shows the value used.
        if (newValue != decimal.Parse(e.NewTextValue))
            ValueEntry.Text = newValue.ToString();
    }
    #endregion
}
