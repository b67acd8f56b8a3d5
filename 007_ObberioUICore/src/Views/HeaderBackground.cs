/*
 * Builds the header in code as a one-row grid, with a wrapping title label in a star-sized left
 * column and a close button in an auto-sized right column. The two bindable properties push their
 * values straight into those controls through property-changed callbacks, so the CLR properties
 * only read and write the bindable store.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views
{
    /// <summary>
    /// The header of the pages on the background image: a large title, and a close button when a
    /// Command is bound.
    /// </summary>
    public class HeaderBackground : ContentView
    {
        /// <summary>
        /// The callback runs only when the value changes; with a null default, the label stays
        /// empty until a title is set.
        /// </summary>
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(HeaderBackground), null,
                propertyChanged: (bindable, oldValue, newValue) => ((HeaderBackground)bindable).titleLabel.Text = (string)newValue);

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(HeaderBackground), null,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var header = (HeaderBackground)bindable;
                    header.closeButton.Command = (ICommand)newValue;
                    // The button stays hidden while no command is bound, and setting the command
                    // back to null hides it again.
                    header.closeButton.IsVisible = newValue != null;
                });

        private readonly Label titleLabel;
        private readonly Button closeButton;

        public HeaderBackground()
        {
            titleLabel = new Label
            {
                FontSize = 28,
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.Center,
                LineBreakMode = LineBreakMode.WordWrap
            };
            closeButton = new Button
            {
                Text = "X",
                TextColor = Color.White,
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                IsVisible = false
            };

            // The star column takes the width the button leaves, so a long title wraps rather than
            // pushing the button off screen.
            var grid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            grid.Children.Add(titleLabel, 0, 0);
            grid.Children.Add(closeButton, 1, 0);
            Content = grid;
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
    }
}
