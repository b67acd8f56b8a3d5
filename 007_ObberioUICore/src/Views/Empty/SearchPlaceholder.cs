/*
 * Shows a centred title and subtitle bound by name to SearchTitle and SearchPlaceholderResult on
 * the inherited BindingContext, and sends a tap anywhere on the panel to PlaceholderCommand.
 * Unlike EmptyPlaceholder, AnimatedIsVisible sets IsVisible directly, with no fade.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Empty
{
    /// <summary>
    /// The panel shown over the discover list while searching: a title, a line of help and a tap that
    /// runs PlaceholderCommand (closing the search).
    /// </summary>
    public class SearchPlaceholder : ContentView
    {
        public static readonly BindableProperty AnimatedIsVisibleProperty =
            BindableProperty.Create(nameof(AnimatedIsVisible), typeof(bool), typeof(SearchPlaceholder), false,
                propertyChanged: (b, o, n) => ((SearchPlaceholder)b).IsVisible = (bool)n);

        public static readonly BindableProperty PlaceholderCommandProperty =
            BindableProperty.Create(nameof(PlaceholderCommand), typeof(ICommand), typeof(SearchPlaceholder));

        public SearchPlaceholder()
        {
            // Hidden from the start to match the property's default of false, because the default
            // never runs the change callback.
            IsVisible = false;
            // Read once, at construction, so Application.Current and this resource key must exist
            // before the panel is created.
            BackgroundColor = (Color)Application.Current.Resources["BackgroundColor"];

            var title = new Label { FontSize = 20, HorizontalTextAlignment = TextAlignment.Center };
            title.SetBinding(Label.TextProperty, "SearchTitle");
            var subTitle = new Label { FontSize = 15, HorizontalTextAlignment = TextAlignment.Center };
            subTitle.SetBinding(Label.TextProperty, "SearchPlaceholderResult");

            var tap = new TapGestureRecognizer();
            // With source set to this, the binding reads the control's own PlaceholderCommand
            // rather than the BindingContext, so a command set on the control reaches the tap; the
            // labels still bind through the BindingContext.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(PlaceholderCommand), source: this));
            GestureRecognizers.Add(tap);

            Content = new StackLayout { Padding = new Thickness(30, 40), Children = { title, subTitle } };
        }

        public bool AnimatedIsVisible
        {
            get => (bool)GetValue(AnimatedIsVisibleProperty);
            set => SetValue(AnimatedIsVisibleProperty, value);
        }

        public ICommand PlaceholderCommand
        {
            get => (ICommand)GetValue(PlaceholderCommandProperty);
            set => SetValue(PlaceholderCommandProperty, value);
        }
    }
}
