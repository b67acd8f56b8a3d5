/*
 * Exposes a labelled text control as six bindable properties: placeholder, text, its colour, a
 * caption, and an info command with its parameter. Each property is backed by a static
 * BindableProperty. Each CLR setter compares the new value with the current one and returns early
 * when they are equal, so only real changes reach SetValue and OnPropertyChanged. The constructor
 * builds the control from its XAML partial.
 */
using System.Windows.Input;

namespace Obberio.UI.Controls;

public partial class LabelWithLabel
{
    public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(EntryWithLabel));
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(EntryWithLabel));
    public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(EntryWithLabel));
    public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(EntryWithLabel));
    /// <summary>
    /// InfoTextCommand and its parameter default to two-way binding, while the other four keep the
    /// one-way default.
    /// </summary>
    public static readonly BindableProperty InfoTextCommandProperty = BindableProperty.Create(nameof(InfoTextCommand), typeof(ICommand), typeof(EntryWithLabel), defaultBindingMode: BindingMode.TwoWay);
    public static readonly BindableProperty InfoTextCommandParameterProperty = BindableProperty.Create(nameof(InfoTextCommandParameter), typeof(object), typeof(EntryWithLabel), defaultBindingMode: BindingMode.TwoWay);

    
    public string Placeholder
    {
        get => (string)GetValue(PlaceholderProperty);
        set
        {
            // Ordinal comparison is case-sensitive, so changing "abc" to "ABC" still stores the
            // value and notifies. Null replaced by null returns early.
            if (string.Equals(Placeholder, value, StringComparison.Ordinal))
                return;
            SetValue(PlaceholderProperty, value);
            OnPropertyChanged();
        }
    }
    public string Text
    {
        get => (string)GetValue(TextProperty);
        set
        {
            if (string.Equals(Text, value, StringComparison.Ordinal))
                return;
            SetValue(TextProperty, value);
            OnPropertyChanged();
        }
    }
    public Color TextColor
    {
        get => (Color)GetValue(TextColorProperty);
        set
        {
            // object.Equals is true for two nulls and otherwise uses the value's own Equals, so
            // assigning the current colour again is ignored.
            if (object.Equals(TextColor, value))
                return;
            SetValue(TextColorProperty, value);
            OnPropertyChanged();
        }
    }
    
    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set
        {
            if (string.Equals(Label, value, StringComparison.Ordinal))
                return;
            SetValue(LabelProperty, value);
            OnPropertyChanged();
        }
    }
    
    public ICommand InfoTextCommand
    {
        get => (ICommand)GetValue(InfoTextCommandProperty);
        set
        {
            // Assigning the same command instance again returns here without notifying.
            if (object.Equals(InfoTextCommand, value))
                return;
            SetValue(InfoTextCommandProperty, value);
            OnPropertyChanged();
        }
    }
    public object InfoTextCommandParameter
    {
        get => GetValue(InfoTextCommandParameterProperty);
        set
        {
            if (object.Equals(InfoTextCommandParameter, value))
                return;
            SetValue(InfoTextCommandParameterProperty, value);
            OnPropertyChanged();
        }
    }

    public LabelWithLabel()
    {
        // Builds the children declared in the XAML partial. Without this call the control has no
        // content.
        InitializeComponent();
    }

}
