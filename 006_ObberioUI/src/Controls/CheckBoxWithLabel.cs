/*
 * Lays out a check box and a label side by side, binding both to this control's own properties.
 */
namespace Obberio.UI.Controls;

/// <summary>A form row: a check box and its label.</summary>
public class CheckBoxWithLabel : HorizontalStackLayout
{
    public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(CheckBoxWithLabel));
    /// <summary>
    /// Two-way by default, so a binding on IsChecked receives the user's taps. The check box writes
    /// into IsChecked through its own two-way binding, and IsChecked writes on to the bound source.
    /// </summary>
    public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(CheckBoxWithLabel), false, BindingMode.TwoWay);

    public CheckBoxWithLabel()
    {
        var checkBox = new CheckBox();
        checkBox.SetBinding(CheckBox.IsCheckedProperty, new Binding(nameof(IsChecked), BindingMode.TwoWay, source: this));
        var label = new Label { VerticalTextAlignment = TextAlignment.Center };
        label.SetBinding(Microsoft.Maui.Controls.Label.TextProperty, new Binding(nameof(Label), source: this));
        Children.Add(checkBox);
        Children.Add(label);
    }

    public string Label { get => (string)GetValue(LabelProperty); set => SetValue(LabelProperty, value); }
    public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
}
