/*
 * Builds a fixed column of two labels and two buttons in code. It exposes each child's text,
 * command and visibility as a bindable property whose change callback writes straight into that
 * child. All nine properties are made through the private Create helper, which turns the framework
 * callback into an action taking the instance and the new value. AnimatedIsVisible is the only one
 * that acts on the view itself: showing sets IsVisible and then fades in, while hiding fades out
 * first and clears IsVisible only afterwards.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Empty
{
    /// <summary>
    /// What a list shows while it has nothing: a title, a subtitle and up to two buttons. It fades
    /// in and out with AnimatedIsVisible.
    /// </summary>
    public class EmptyPlaceholder : ContentView
    {
        /// <summary>
        /// A change callback runs only when the value differs from the old one, so null text leaves
        /// each label empty, which is how the constructor left it.
        /// </summary>
        public static readonly BindableProperty TitleTextProperty = Create(nameof(TitleText), typeof(string), null, (p, v) => p.title.Text = (string)v);
        public static readonly BindableProperty SubtitleTextProperty = Create(nameof(SubtitleText), typeof(string), null, (p, v) => p.subtitle.Text = (string)v);
        public static readonly BindableProperty PrimaryButtonTextProperty = Create(nameof(PrimaryButtonText), typeof(string), null, (p, v) => p.primaryButton.Text = (string)v);
        public static readonly BindableProperty SecondaryButtonTextProperty = Create(nameof(SecondaryButtonText), typeof(string), null, (p, v) => p.secondaryButton.Text = (string)v);
        public static readonly BindableProperty PrimaryButtonCommandProperty = Create(nameof(PrimaryButtonCommand), typeof(ICommand), null, (p, v) => p.primaryButton.Command = (ICommand)v);
        public static readonly BindableProperty SecondaryButtonCommandProperty = Create(nameof(SecondaryButtonCommand), typeof(ICommand), null, (p, v) => p.secondaryButton.Command = (ICommand)v);
        /// <summary>
        /// Default false matches the IsVisible = false set in the constructor, so both buttons stay
        /// hidden until a binding sets true; since the default never fires the callback, the two
        /// have to agree.
        /// </summary>
        public static readonly BindableProperty PrimaryButtonIsVisibleProperty = Create(nameof(PrimaryButtonIsVisible), typeof(bool), false, (p, v) => p.primaryButton.IsVisible = (bool)v);
        public static readonly BindableProperty SecondaryButtonIsVisibleProperty = Create(nameof(SecondaryButtonIsVisible), typeof(bool), false, (p, v) => p.secondaryButton.IsVisible = (bool)v);
        /// <summary>
        /// Default true never fires the callback, so the view starts visible at full opacity with
        /// no animation; the first fade comes when a binding first sets false.
        /// </summary>
        public static readonly BindableProperty AnimatedIsVisibleProperty = Create(nameof(AnimatedIsVisible), typeof(bool), true, (p, v) => p.ShowOrHide((bool)v));

        /// <summary>
        /// Assigned in the constructor, before any property can be set on the instance, so the
        /// callbacks write to these children without null checks.
        /// </summary>
        private readonly Label title;
        private readonly Label subtitle;
        private readonly Button primaryButton;
        private readonly Button secondaryButton;

        public EmptyPlaceholder()
        {
            title = new Label { FontSize = 18, HorizontalTextAlignment = TextAlignment.Center };
            subtitle = new Label { FontSize = 14, HorizontalTextAlignment = TextAlignment.Center };
            primaryButton = new Button { IsVisible = false };
            secondaryButton = new Button { IsVisible = false };
            Content = new StackLayout
            {
                Spacing = 10,
                Padding = new Thickness(25, 0),
                Children = { title, subtitle, primaryButton, secondaryButton }
            };
        }

        public string TitleText { get => (string)GetValue(TitleTextProperty); set => SetValue(TitleTextProperty, value); }

        public string SubtitleText { get => (string)GetValue(SubtitleTextProperty); set => SetValue(SubtitleTextProperty, value); }

        public string PrimaryButtonText { get => (string)GetValue(PrimaryButtonTextProperty); set => SetValue(PrimaryButtonTextProperty, value); }

        public string SecondaryButtonText { get => (string)GetValue(SecondaryButtonTextProperty); set => SetValue(SecondaryButtonTextProperty, value); }

        public ICommand PrimaryButtonCommand { get => (ICommand)GetValue(PrimaryButtonCommandProperty); set => SetValue(PrimaryButtonCommandProperty, value); }

        public ICommand SecondaryButtonCommand { get => (ICommand)GetValue(SecondaryButtonCommandProperty); set => SetValue(SecondaryButtonCommandProperty, value); }

        public bool PrimaryButtonIsVisible { get => (bool)GetValue(PrimaryButtonIsVisibleProperty); set => SetValue(PrimaryButtonIsVisibleProperty, value); }

        public bool SecondaryButtonIsVisible { get => (bool)GetValue(SecondaryButtonIsVisibleProperty); set => SetValue(SecondaryButtonIsVisibleProperty, value); }

        public bool AnimatedIsVisible { get => (bool)GetValue(AnimatedIsVisibleProperty); set => SetValue(AnimatedIsVisibleProperty, value); }

        private void ShowOrHide(bool visible)
        {
            if (visible)
            {
                IsVisible = true;
                // The fade is not awaited, so the setter returns at once while the opacity
                // animates.
                this.FadeTo(1);
            }
            else
            {
                // IsVisible is re-read from AnimatedIsVisible when the fade ends rather than set
                // to false, so if the property is set back to true during the fade-out, the view
                // stays visible. The assignment is marshalled to the main thread because a
                // ContinueWith continuation is not guaranteed to run on it.
                this.FadeTo(0).ContinueWith(_ => Device.BeginInvokeOnMainThread(() => IsVisible = AnimatedIsVisible));
            }
        }

        /// <summary>
        /// The cast to EmptyPlaceholder holds because every property made here declares
        /// EmptyPlaceholder as its owner; the old value is dropped because no callback needs it.
        /// </summary>
        private static BindableProperty Create(string name, System.Type type, object defaultValue, System.Action<EmptyPlaceholder, object> changed)
        {
            return BindableProperty.Create(name, type, typeof(EmptyPlaceholder), defaultValue,
                propertyChanged: (bindable, oldValue, newValue) => changed((EmptyPlaceholder)bindable, newValue));
        }
    }
}
