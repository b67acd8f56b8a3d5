using Xamarin.Forms;

namespace Obberio.UI.Core.Controls
{
    /// <summary>
    /// A form row: a label over an entry whose text binds both ways.
    /// </summary>
    public class EntryWithLabel : StackLayout
    {
        public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(EntryWithLabel));
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(EntryWithLabel), defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(EntryWithLabel));
        public static readonly BindableProperty KeyboardProperty = BindableProperty.Create(nameof(Keyboard), typeof(Keyboard), typeof(EntryWithLabel), Keyboard.Default);

        public EntryWithLabel()
        {
            var label = new Label();
            label.SetBinding(Xamarin.Forms.Label.TextProperty, new Binding(nameof(Label), source: this));
            var entry = new Entry();
            entry.SetBinding(Entry.TextProperty, new Binding(nameof(Text), BindingMode.TwoWay, source: this));
            entry.SetBinding(Entry.PlaceholderProperty, new Binding(nameof(Placeholder), source: this));
            entry.SetBinding(InputView.KeyboardProperty, new Binding(nameof(Keyboard), source: this));
            Children.Add(label);
            Children.Add(entry);
        }

        public string Label { get => (string)GetValue(LabelProperty); set => SetValue(LabelProperty, value); }

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

        public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }

        public Keyboard Keyboard { get => (Keyboard)GetValue(KeyboardProperty); set => SetValue(KeyboardProperty, value); }
    }
}
