/*
 * Places a label and a SteppedInput side by side in one row and binds each input setting to this
 * control's own bindable properties. Value's binding is set two-way explicitly. Default,
 * increment, minimum and maximum take the input's own default binding mode.
 */
namespace Obberio.UI.Controls;

/// <summary>A form row: the label and a SteppedInput for the value.</summary>
public class SteppedInputWithLabel : Grid
{
    public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(SteppedInputWithLabel));
    /// <summary>
    /// Nullable and two-way by default, so a page can bind it to an optional decimal and receive
    /// the input's changes.
    /// </summary>
    public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(decimal?), typeof(SteppedInputWithLabel), defaultBindingMode: BindingMode.TwoWay);
    public static readonly BindableProperty ValueDefaultProperty = BindableProperty.Create(nameof(ValueDefault), typeof(decimal?), typeof(SteppedInputWithLabel));
    /// <summary>
    /// Defaults to 1m, so a page that never sets ValueIncrement still passes the input a step of 1.
    /// </summary>
    public static readonly BindableProperty ValueIncrementProperty = BindableProperty.Create(nameof(ValueIncrement), typeof(decimal), typeof(SteppedInputWithLabel), 1m);
    /// <summary>
    /// Null unless a page sets it, and a null value is passed on as it is.
    /// </summary>
    public static readonly BindableProperty ValueMinProperty = BindableProperty.Create(nameof(ValueMin), typeof(decimal?), typeof(SteppedInputWithLabel));
    public static readonly BindableProperty ValueMaxProperty = BindableProperty.Create(nameof(ValueMax), typeof(decimal?), typeof(SteppedInputWithLabel));

    public SteppedInputWithLabel()
    {
        // No row definitions are given, so both children sit in the single implicit row.
        ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star));
        var label = new Label { VerticalTextAlignment = TextAlignment.Center };
        label.SetBinding(Microsoft.Maui.Controls.Label.TextProperty, new Binding(nameof(Label), source: this));
        var input = new SteppedInput();
        // A change made in the input reaches Value through this binding, and from there reaches
        // the page's bound property.
        input.SetBinding(SteppedInput.ValueProperty, new Binding(nameof(Value), BindingMode.TwoWay, source: this));
        input.SetBinding(SteppedInput.DefaultProperty, new Binding(nameof(ValueDefault), source: this));
        input.SetBinding(SteppedInput.IncrementProperty, new Binding(nameof(ValueIncrement), source: this));
        input.SetBinding(SteppedInput.MinimumProperty, new Binding(nameof(ValueMin), source: this));
        input.SetBinding(SteppedInput.MaximumProperty, new Binding(nameof(ValueMax), source: this));
        this.Add(label, 0, 0);
        this.Add(input, 1, 0);
    }

    public string Label { get => (string)GetValue(LabelProperty); set => SetValue(LabelProperty, value); }
    public decimal? Value { get => (decimal?)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
    public decimal? ValueDefault { get => (decimal?)GetValue(ValueDefaultProperty); set => SetValue(ValueDefaultProperty, value); }
    public decimal ValueIncrement { get => (decimal)GetValue(ValueIncrementProperty); set => SetValue(ValueIncrementProperty, value); }
    public decimal? ValueMin { get => (decimal?)GetValue(ValueMinProperty); set => SetValue(ValueMinProperty, value); }
    public decimal? ValueMax { get => (decimal?)GetValue(ValueMaxProperty); set => SetValue(ValueMaxProperty, value); }
}
