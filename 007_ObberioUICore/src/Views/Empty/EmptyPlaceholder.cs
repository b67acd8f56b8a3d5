using System.Windows.Input;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Empty
{
    /// <summary>
    /// What an empty list shows instead: a title, a subtitle and up to two buttons.
    /// </summary>
    public class EmptyPlaceholder : ContentView
    {
        public static readonly BindableProperty AnimatedIsVisibleProperty =
            BindableProperty.Create(nameof(AnimatedIsVisible), typeof(bool), typeof(EmptyPlaceholder), false,
                propertyChanged: (b, o, n) => ((EmptyPlaceholder)b).IsVisible = (bool)n);

        public static readonly BindableProperty TitleTextProperty =
            BindableProperty.Create(nameof(TitleText), typeof(string), typeof(EmptyPlaceholder));

        public static readonly BindableProperty SubtitleTextProperty =
            BindableProperty.Create(nameof(SubtitleText), typeof(string), typeof(EmptyPlaceholder));

        public static readonly BindableProperty PrimaryButtonTextProperty =
            BindableProperty.Create(nameof(PrimaryButtonText), typeof(string), typeof(EmptyPlaceholder));

        public static readonly BindableProperty PrimaryButtonCommandProperty =
            BindableProperty.Create(nameof(PrimaryButtonCommand), typeof(ICommand), typeof(EmptyPlaceholder));

        public static readonly BindableProperty PrimaryButtonIsVisibleProperty =
            BindableProperty.Create(nameof(PrimaryButtonIsVisible), typeof(bool), typeof(EmptyPlaceholder), true);

        public static readonly BindableProperty SecondaryButtonTextProperty =
            BindableProperty.Create(nameof(SecondaryButtonText), typeof(string), typeof(EmptyPlaceholder));

        public static readonly BindableProperty SecondaryButtonCommandProperty =
            BindableProperty.Create(nameof(SecondaryButtonCommand), typeof(ICommand), typeof(EmptyPlaceholder));

        public static readonly BindableProperty SecondaryButtonIsVisibleProperty =
            BindableProperty.Create(nameof(SecondaryButtonIsVisible), typeof(bool), typeof(EmptyPlaceholder), true);

        public EmptyPlaceholder()
        {
            IsVisible = false;
            var title = new Label { FontSize = 20, HorizontalTextAlignment = TextAlignment.Center };
            title.SetBinding(Label.TextProperty, new Binding(nameof(TitleText), source: this));
            var subtitle = new Label { FontSize = 15, HorizontalTextAlignment = TextAlignment.Center };
            subtitle.SetBinding(Label.TextProperty, new Binding(nameof(SubtitleText), source: this));
            Content = new StackLayout
            {
                Children =
                {
                    title,
                    subtitle,
                    CreateButton(nameof(PrimaryButtonText), nameof(PrimaryButtonCommand), nameof(PrimaryButtonIsVisible)),
                    CreateButton(nameof(SecondaryButtonText), nameof(SecondaryButtonCommand), nameof(SecondaryButtonIsVisible)),
                }
            };
        }

        public bool AnimatedIsVisible
        {
            get => (bool)GetValue(AnimatedIsVisibleProperty);
            set => SetValue(AnimatedIsVisibleProperty, value);
        }

        public string TitleText
        {
            get => (string)GetValue(TitleTextProperty);
            set => SetValue(TitleTextProperty, value);
        }

        public string SubtitleText
        {
            get => (string)GetValue(SubtitleTextProperty);
            set => SetValue(SubtitleTextProperty, value);
        }

        public string PrimaryButtonText
        {
            get => (string)GetValue(PrimaryButtonTextProperty);
            set => SetValue(PrimaryButtonTextProperty, value);
        }

        public ICommand PrimaryButtonCommand
        {
            get => (ICommand)GetValue(PrimaryButtonCommandProperty);
            set => SetValue(PrimaryButtonCommandProperty, value);
        }

        public bool PrimaryButtonIsVisible
        {
            get => (bool)GetValue(PrimaryButtonIsVisibleProperty);
            set => SetValue(PrimaryButtonIsVisibleProperty, value);
        }

        public string SecondaryButtonText
        {
            get => (string)GetValue(SecondaryButtonTextProperty);
            set => SetValue(SecondaryButtonTextProperty, value);
        }

        public ICommand SecondaryButtonCommand
        {
            get => (ICommand)GetValue(SecondaryButtonCommandProperty);
            set => SetValue(SecondaryButtonCommandProperty, value);
        }

        public bool SecondaryButtonIsVisible
        {
            get => (bool)GetValue(SecondaryButtonIsVisibleProperty);
            set => SetValue(SecondaryButtonIsVisibleProperty, value);
        }

        private Button CreateButton(string text, string command, string isVisible)
        {
            var button = new Button();
            button.SetBinding(Button.TextProperty, new Binding(text, source: this));
            button.SetBinding(Button.CommandProperty, new Binding(command, source: this));
            button.SetBinding(IsVisibleProperty, new Binding(isVisible, source: this));
            return button;
        }
    }
}
