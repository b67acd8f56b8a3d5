/*
 * Builds a two-row grid form field. The label and a picker share the first row, and a red message
 * label sits under the picker. The picker's items and selection are bound to this control's own
 * properties, and ValidationPropertyName is passed on to a LabelValidationBehavior attached to the
 * message label.
 */
using System.Collections;
using Obberio.UI.Behaviors;

namespace Obberio.UI.Controls;

/// <summary>
/// A form row: the label, a picker over ItemsSource, and the validation message the binding context gives
/// for ValidationPropertyName.
/// </summary>
public class PickerWithLabel : Grid
{
    public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(PickerWithLabel));
    /// <summary>
    /// Typed as IList, the same type as the picker's ItemsSource that binds to it.
    /// </summary>
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(PickerWithLabel));
    /// <summary>
    /// Two-way by default. The picker's two-way binding carries a user's choice out to the page's
    /// bound property and carries a page change back in.
    /// </summary>
    public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(PickerWithLabel), defaultBindingMode: BindingMode.TwoWay);
    /// <summary>
    /// Each new name, including a later change, is copied into the behavior; the old value is not
    /// used.
    /// </summary>
    public static readonly BindableProperty ValidationPropertyNameProperty = BindableProperty.Create(nameof(ValidationPropertyName), typeof(string), typeof(PickerWithLabel), propertyChanged: (b, o, n) => ((PickerWithLabel)b).validation.ValidationPropertyName = (string)n);

    private readonly LabelValidationBehavior validation = new();

    public PickerWithLabel()
    {
        // There are only two columns, so the picker takes all the width after the label.
        ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star));
        RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto));
        var label = new Label { VerticalTextAlignment = TextAlignment.Center };
        label.SetBinding(Microsoft.Maui.Controls.Label.TextProperty, new Binding(nameof(Label), source: this));
        var picker = new Picker();
        picker.SetBinding(Picker.ItemsSourceProperty, new Binding(nameof(ItemsSource), source: this));
        picker.SetBinding(Picker.SelectedItemProperty, new Binding(nameof(SelectedItem), BindingMode.TwoWay, source: this));
        // Starts hidden, and nothing in this class changes it afterwards.
        var message = new Label { IsVisible = false, TextColor = Colors.Red, FontSize = 10, HorizontalTextAlignment = TextAlignment.End };
        message.Behaviors.Add(validation);
        this.Add(label, 0, 0);
        this.Add(picker, 1, 0);
        this.Add(message, 1, 1);
    }

    public string Label { get => (string)GetValue(LabelProperty); set => SetValue(LabelProperty, value); }
    public IList ItemsSource { get => (IList)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
    public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
    public string ValidationPropertyName { get => (string)GetValue(ValidationPropertyNameProperty); set => SetValue(ValidationPropertyNameProperty, value); }
}
