/*
 * Shows one badge as two centred labels, its type name above its award count, and forwards taps to
 * Command with the type as the parameter.
 */
using System.Windows.Input;
using Obberio.UI.Models;

namespace Obberio.UI.Controls;

/// <summary>One badge of a profile: its name and how many times it was awarded; a tap runs Command with the badge type.</summary>
public class Badge : VerticalStackLayout
{
    public static readonly BindableProperty ItemTypeProperty = BindableProperty.Create(nameof(ItemType), typeof(BadgeType), typeof(Badge), propertyChanged: (b, o, n) => ((Badge)b).name.Text = n.ToString());
    /// <summary>
    /// Each change writes the number into the count label. The label starts at "0" because no
    /// change callback runs while NumAwarded keeps its default of 0.
    /// </summary>
    public static readonly BindableProperty NumAwardedProperty = BindableProperty.Create(nameof(NumAwarded), typeof(int), typeof(Badge), propertyChanged: (b, o, n) => ((Badge)b).count.Text = n.ToString());
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(Badge));

    private readonly Label name = new() { HorizontalTextAlignment = TextAlignment.Center };
    private readonly Label count = new() { HorizontalTextAlignment = TextAlignment.Center, Text = "0" };

    public Badge()
    {
        Children.Add(name);
        Children.Add(count);
        var tap = new TapGestureRecognizer();
        tap.Tapped += (_, _) =>
        {
            // A null Command, or one whose CanExecute returns false, turns a tap into a no-op. The
            // same ItemType goes to both calls.
            if (Command?.CanExecute(ItemType) == true)
                Command.Execute(ItemType);
        };
        GestureRecognizers.Add(tap);
    }

    public BadgeType ItemType { get => (BadgeType)GetValue(ItemTypeProperty); set => SetValue(ItemTypeProperty, value); }
    public int NumAwarded { get => (int)GetValue(NumAwardedProperty); set => SetValue(NumAwardedProperty, value); }
    public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
}
