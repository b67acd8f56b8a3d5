// Stand-in for CommunityToolkit.Maui: AvatarView, the converters and behaviors 006's XAML names, and
// UseMauiCommunityToolkit. Written from 006's callers.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Hosting;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Views")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Converters")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Behaviors")]

namespace CommunityToolkit.Maui
{
    public static class AppBuilderExtensions
    {
        /// <summary>
        /// Returns the builder untouched; the toolkit's own method registers its handlers and
        /// services on the builder, which this stub does not do.
        /// </summary>
        public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder) => builder;
    }
}


namespace CommunityToolkit.Maui.Views
{
    /// <summary>A bordered view showing Text (initials), or ImageSource when one is set.</summary>
    public class AvatarView : Border
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(AvatarView), "?", propertyChanged: Refresh);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(AvatarView), Colors.Black);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(AvatarView), 14d);
        public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(nameof(ImageSource), typeof(ImageSource), typeof(AvatarView), null, propertyChanged: Refresh);
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(AvatarView), Colors.White);
        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create(nameof(BorderWidth), typeof(double), typeof(AvatarView), 1d);
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(CornerRadius), typeof(AvatarView), new CornerRadius(24));

        public AvatarView() => Refresh(this, null, null);

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public ImageSource ImageSource { get => (ImageSource)GetValue(ImageSourceProperty); set => SetValue(ImageSourceProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public double BorderWidth { get => (double)GetValue(BorderWidthProperty); set => SetValue(BorderWidthProperty, value); }
        public CornerRadius CornerRadius { get => (CornerRadius)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }

        /// <summary>
        /// Only Text and ImageSource reach the shown content, and only changes to those two rebuild
        /// it. TextColor, FontSize, BorderColor, BorderWidth and CornerRadius are stored but
        /// applied to nothing, whereas the toolkit's AvatarView draws its text, border and corners
        /// with them.
        /// </summary>
        private static void Refresh(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (AvatarView)bindable;
            view.Content = view.ImageSource != null ? new Image { Source = view.ImageSource } : new Label { Text = view.Text };
        }
    }
}

namespace CommunityToolkit.Maui.Converters
{
    public class IsNotNullConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is string text ? text.Length > 0 : value != null;
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    public class ByteArrayToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is byte[] bytes ? ImageSource.FromStream(() => new MemoryStream(bytes)) : null;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    public class SelectedItemEventArgsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value switch
        {
            SelectedItemChangedEventArgs args => args.SelectedItem,
            SelectionChangedEventArgs args => args.CurrentSelection.FirstOrDefault(),
            _ => value,
        };

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}

namespace CommunityToolkit.Maui.Behaviors
{
    /// <summary>Runs Command when the attached element raises the event named EventName.</summary>
    public class EventToCommandBehavior : Behavior<VisualElement>
    {
        public static readonly BindableProperty EventNameProperty = BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));
        public static readonly BindableProperty EventArgsConverterProperty = BindableProperty.Create(nameof(EventArgsConverter), typeof(IValueConverter), typeof(EventToCommandBehavior));

        private EventInfo eventInfo;
        private Delegate handler;
        private VisualElement element;

        public string EventName { get => (string)GetValue(EventNameProperty); set => SetValue(EventNameProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        public IValueConverter EventArgsConverter { get => (IValueConverter)GetValue(EventArgsConverterProperty); set => SetValue(EventArgsConverterProperty, value); }

        protected override void OnAttachedTo(VisualElement bindable)
        {
            base.OnAttachedTo(bindable);
            element = bindable;
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnBindingContextChanged;
            eventInfo = bindable.GetType().GetRuntimeEvent(EventName) ?? throw new ArgumentException($"No event '{EventName}' on {bindable.GetType().Name}");
            var method = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(OnEvent));
            handler = method.CreateDelegate(eventInfo.EventHandlerType, this);
            eventInfo.AddEventHandler(bindable, handler);
        }

        protected override void OnDetachingFrom(VisualElement bindable)
        {
            eventInfo?.RemoveEventHandler(bindable, handler);
            bindable.BindingContextChanged -= OnBindingContextChanged;
            base.OnDetachingFrom(bindable);
        }

        private void OnBindingContextChanged(object sender, EventArgs e) => BindingContext = element.BindingContext;

        private void OnEvent(object sender, object eventArgs)
        {
            var parameter = CommandParameter ?? EventArgsConverter?.Convert(eventArgs, typeof(object), null, CultureInfo.CurrentUICulture);
            if (Command?.CanExecute(parameter) == true)
                Command.Execute(parameter);
        }
    }

    /// <summary>Runs Command once the user has stopped typing for StoppedTypingTimeThreshold ms.</summary>
    public class UserStoppedTypingBehavior : Behavior<InputView>
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(UserStoppedTypingBehavior));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(UserStoppedTypingBehavior));
        public static readonly BindableProperty StoppedTypingTimeThresholdProperty = BindableProperty.Create(nameof(StoppedTypingTimeThreshold), typeof(int), typeof(UserStoppedTypingBehavior), 1000);
        public static readonly BindableProperty MinimumLengthThresholdProperty = BindableProperty.Create(nameof(MinimumLengthThreshold), typeof(int), typeof(UserStoppedTypingBehavior), 0);
        /// <summary>
        /// ShouldDismissKeyboardAutomatically is read nowhere in this stub, so the keyboard stays
        /// up. In the toolkit, true makes the behavior dismiss the keyboard once typing stops.
        /// </summary>
        public static readonly BindableProperty ShouldDismissKeyboardAutomaticallyProperty = BindableProperty.Create(nameof(ShouldDismissKeyboardAutomatically), typeof(bool), typeof(UserStoppedTypingBehavior), false);

        private InputView view;
        private System.Threading.CancellationTokenSource typing;

        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        public int StoppedTypingTimeThreshold { get => (int)GetValue(StoppedTypingTimeThresholdProperty); set => SetValue(StoppedTypingTimeThresholdProperty, value); }
        public int MinimumLengthThreshold { get => (int)GetValue(MinimumLengthThresholdProperty); set => SetValue(MinimumLengthThresholdProperty, value); }
        public bool ShouldDismissKeyboardAutomatically { get => (bool)GetValue(ShouldDismissKeyboardAutomaticallyProperty); set => SetValue(ShouldDismissKeyboardAutomaticallyProperty, value); }

        protected override void OnAttachedTo(InputView bindable)
        {
            base.OnAttachedTo(bindable);
            view = bindable;
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += (_, _) => BindingContext = bindable.BindingContext;
            bindable.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(InputView bindable)
        {
            bindable.TextChanged -= OnTextChanged;
            base.OnDetachingFrom(bindable);
        }

        private async void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            typing?.Cancel();
            typing = new System.Threading.CancellationTokenSource();
            var token = typing.Token;
            try { await System.Threading.Tasks.Task.Delay(StoppedTypingTimeThreshold, token); }
            catch (System.Threading.Tasks.TaskCanceledException) { return; }
            if ((e.NewTextValue ?? string.Empty).Length < MinimumLengthThreshold)
                return;
            var parameter = CommandParameter ?? e.NewTextValue;
            view.Dispatcher.Dispatch(() =>
            {
                if (Command?.CanExecute(parameter) == true)
                    Command.Execute(parameter);
            });
        }
    }
}

namespace CommunityToolkit.Maui.Extensions
{
    /// <summary>Stands for the toolkit's extension namespace, which 006 files import; they call none of it.</summary>
    public static class ToolkitExtensions { }
}

namespace CommunityToolkit.Maui.Core.Extensions
{
    /// <summary>Stands for the toolkit's core extension namespace, which 006 files import; they call none of it.</summary>
    public static class CoreExtensions { }
}

namespace CommunityToolkit.Maui.Core.Primitives
{
    /// <summary>Stands for the toolkit's primitives namespace, which 006 files import; they use none of it.</summary>
    public static class Primitives { }
}
