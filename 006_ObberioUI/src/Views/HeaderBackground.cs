/*
 * Builds a two-column header in code: an auto-width back button on the left and a title filling
 * the rest. Both are bound to this control's own bindable properties, so a page sets Title and
 * Command on the header itself.
 */
using System.Windows.Input;

namespace Obberio.UI.Views;

/// <summary>The header of a full-screen form: a back button running Command, and the title.</summary>
public class HeaderBackground : Grid
{
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(HeaderBackground));
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(HeaderBackground));

    public HeaderBackground()
    {
        ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star));
        Padding = new Thickness(10, 20);
        var back = new Button { Text = "<", BackgroundColor = Colors.Transparent };
        // With source: this, the button follows the header's Command rather than the inherited
        // BindingContext.
        back.SetBinding(Button.CommandProperty, new Binding(nameof(Command), source: this));
        var title = new Label { FontSize = 20, VerticalTextAlignment = TextAlignment.Center };
        title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
        this.Add(back, 0, 0);
        this.Add(title, 1, 0);
    }

    public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
    public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
}
