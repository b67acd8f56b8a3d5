/*
 * Builds a two-row grid form field whose inputs are bound back to this control's own bindable
 * properties, so a page binds only to EntryWithLabel. The first row holds the label with an info
 * button, the entry and the suffix. The second row holds a red message label beneath the entry.
 * ValidationPropertyName is passed on to a LabelValidationBehavior attached to that message label,
 * and the info button appears only while InfoTextCommand is non-null.
 */
using System.Windows.Input;
using Obberio.UI.Behaviors;

namespace Obberio.UI.Controls;

/// <summary>
/// A form row: the label (with an info button while InfoTextCommand is set), an entry with an optional
/// suffix, and under it the validation message the binding context gives for ValidationPropertyName.
/// </summary>
public class EntryWithLabel : Grid
{
    public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(EntryWithLabel));
    /// <summary>
    /// Two-way by default. Together with the entry's two-way binding to it, typing flows out to
    /// whatever the page binds Text to.
    /// </summary>
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(EntryWithLabel), defaultBindingMode: BindingMode.TwoWay);
    public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(EntryWithLabel));
    public static readonly BindableProperty TextSuffixProperty = BindableProperty.Create(nameof(TextSuffix), typeof(string), typeof(EntryWithLabel));
    /// <summary>
    /// Defaults to Keyboard.Default, which the entry gets through its Keyboard binding.
    /// </summary>
    public static readonly BindableProperty KeyboardProperty = BindableProperty.Create(nameof(Keyboard), typeof(Keyboard), typeof(EntryWithLabel), Keyboard.Default);
    public static readonly BindableProperty InfoTextCommandProperty = BindableProperty.Create(nameof(InfoTextCommand), typeof(ICommand), typeof(EntryWithLabel));
    public static readonly BindableProperty InfoTextCommandParameterProperty = BindableProperty.Create(nameof(InfoTextCommandParameter), typeof(object), typeof(EntryWithLabel));
    /// <summary>
    /// Each new name is copied straight into the behavior, and the old value is ignored.
    /// </summary>
    public static readonly BindableProperty ValidationPropertyNameProperty = BindableProperty.Create(nameof(ValidationPropertyName), typeof(string), typeof(EntryWithLabel), propertyChanged: (b, o, n) => ((EntryWithLabel)b).validation.ValidationPropertyName = (string)n);

    private readonly LabelValidationBehavior validation = new();

    public EntryWithLabel()
    {
        // The label and info button size to their content, the entry takes the remaining width,
        // and the suffix sizes to its content. The second row holds only the message.
        ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto));
        RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto));

        var label = new Label { VerticalTextAlignment = TextAlignment.Center };
        label.SetBinding(Microsoft.Maui.Controls.Label.TextProperty, new Binding(nameof(Label), source: this));
        var info = new Button { Text = "i", BackgroundColor = Colors.Transparent };
        info.SetBinding(Button.CommandProperty, new Binding(nameof(InfoTextCommand), source: this));
        info.SetBinding(Button.CommandParameterProperty, new Binding(nameof(InfoTextCommandParameter), source: this));
        // Hidden until InfoTextCommand is set.
        info.IsVisible = false;
        // Only a change to InfoTextCommand alters the button's visibility; any other property
        // change leaves it as it is. For example, setting a command shows the button, and setting
        // it back to null hides it again.
        PropertyChanged += (_, e) => info.IsVisible = e.PropertyName == nameof(InfoTextCommand) ? InfoTextCommand != null : info.IsVisible;
        var entry = new Entry { HorizontalTextAlignment = TextAlignment.End };
        entry.SetBinding(Entry.TextProperty, new Binding(nameof(Text), BindingMode.TwoWay, source: this));
        entry.SetBinding(Entry.PlaceholderProperty, new Binding(nameof(Placeholder), source: this));
        entry.SetBinding(InputView.KeyboardProperty, new Binding(nameof(Keyboard), source: this));
        var suffix = new Label { VerticalTextAlignment = TextAlignment.Center };
        suffix.SetBinding(Microsoft.Maui.Controls.Label.TextProperty, new Binding(nameof(TextSuffix), source: this));
        // Starts hidden, and nothing in this class sets its text or visibility afterwards. Only
        // the attached behavior is given the label.
        var message = new Label { IsVisible = false, TextColor = Colors.Red, FontSize = 10, HorizontalTextAlignment = TextAlignment.End };
        message.Behaviors.Add(validation);

        this.Add(new HorizontalStackLayout { Children = { label, info } }, 0, 0);
        this.Add(entry, 1, 0);
        this.Add(suffix, 2, 0);
        // Column 1, row 1 puts the message directly under the entry rather than under the label or
        // the suffix.
        this.Add(message, 1, 1);
    }

    public string Label { get => (string)GetValue(LabelProperty); set => SetValue(LabelProperty, value); }
    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
    public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }
    public string TextSuffix { get => (string)GetValue(TextSuffixProperty); set => SetValue(TextSuffixProperty, value); }
    public Keyboard Keyboard { get => (Keyboard)GetValue(KeyboardProperty); set => SetValue(KeyboardProperty, value); }
    public ICommand InfoTextCommand { get => (ICommand)GetValue(InfoTextCommandProperty); set => SetValue(InfoTextCommandProperty, value); }
    public object InfoTextCommandParameter { get => GetValue(InfoTextCommandParameterProperty); set => SetValue(InfoTextCommandParameterProperty, value); }
    public string ValidationPropertyName { get => (string)GetValue(ValidationPropertyNameProperty); set => SetValue(ValidationPropertyNameProperty, value); }
}
