/*
 * A Grid-based MAUI control that exposes a value text, a label, a button caption and a button
 * command as bindable properties, with the visual layout coming from its paired XAML. Each
 * property pairs a static BindableProperty with a CLR wrapper that reads and writes it.
 */
using System.Windows.Input;

namespace Obberio.UI.Controls;

public partial class MultiLineValueWithLabelAndButton : Grid
{
    /// <summary>
    /// No default is passed beyond null, so Text starts empty until set or bound.
    /// </summary>
    public static readonly BindableProperty TextProperty = BindableProperty.Create(
        nameof(Text),
        typeof(string),
        typeof(MultiLineValueWithLabelAndButton),
        default(string));

    public string? Text
    {
        get => (string?)GetValue(TextProperty);
        // Bindings and styles call SetValue directly, so this setter's checks run only when code
        // assigns the property.
        set
        {
            // object.Equals compares strings by value, and null matches null, so repeated
            // assignments return here.
            if (Equals(Text, value))
                return;

            SetValue(TextProperty, value);
            // The caller's member name is used, so this raises PropertyChanged for "Text".
            OnPropertyChanged();
        }
    }

    public static readonly BindableProperty LabelProperty = BindableProperty.Create(
        nameof(Label),
        typeof(string),
        typeof(MultiLineValueWithLabelAndButton),
        default(string));

    public string? Label
    {
        get => (string?)GetValue(LabelProperty);
        set
        {
            if (Equals(Label, value))
                return;

            SetValue(LabelProperty, value);
            OnPropertyChanged();
        }
    }

    public static readonly BindableProperty ButtonTextProperty = BindableProperty.Create(
        nameof(ButtonText),
        typeof(string),
        typeof(MultiLineValueWithLabelAndButton),
        default(string));

    public string? ButtonText
    {
        get => (string?)GetValue(ButtonTextProperty);
        set
        {
            if (Equals(ButtonText, value))
                return;

            SetValue(ButtonTextProperty, value);
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// No default value is given, so the command stays null until one is assigned or bound.
    /// </summary>
    public static readonly BindableProperty ButtonCommandProperty = BindableProperty.Create(
        nameof(ButtonCommand),
        typeof(ICommand),
        typeof(MultiLineValueWithLabelAndButton));

    public ICommand? ButtonCommand
    {
        get => (ICommand?)GetValue(ButtonCommandProperty);
        set
        {
            if (Equals(ButtonCommand, value))
                return;

            SetValue(ButtonCommandProperty, value);
            OnPropertyChanged();
        }
    }

    public MultiLineValueWithLabelAndButton()
    {
        // Builds the child elements declared in the paired XAML.
        InitializeComponent();
    }
}
