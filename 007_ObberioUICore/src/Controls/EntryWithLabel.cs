/*
 * A caption-over-entry form row. Each bindable property pushes its new value into the inner Label
 * or Entry through its propertyChanged callback. The entry's TextChanged writes back into Text, so
 * Text follows typing and, being TwoWay by default, carries it out to a bound source.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Controls
{
    /// <summary>
    /// A form row: a caption label over an entry whose Text binds both ways.
    /// </summary>
    public class EntryWithLabel : StackLayout
    {
        public static readonly BindableProperty LabelProperty =
            BindableProperty.Create(nameof(Label), typeof(string), typeof(EntryWithLabel), null,
                propertyChanged: (bindable, oldValue, newValue) => ((EntryWithLabel)bindable).caption.Text = (string)newValue);

        /// <summary>
        /// The Text-to-entry-to-Text round trip ends by itself. A bindable property raises
        /// propertyChanged only for a new value, and Entry raises TextChanged only for a real
        /// change, so the same string stops after one pass.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(EntryWithLabel), null, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((EntryWithLabel)bindable).entry.Text = (string)newValue);

        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(EntryWithLabel), null,
                propertyChanged: (bindable, oldValue, newValue) => ((EntryWithLabel)bindable).entry.Placeholder = (string)newValue);

        public static readonly BindableProperty KeyboardProperty =
            BindableProperty.Create(nameof(Keyboard), typeof(Keyboard), typeof(EntryWithLabel), Keyboard.Default,
                propertyChanged: (bindable, oldValue, newValue) => ((EntryWithLabel)bindable).entry.Keyboard = (Keyboard)newValue);

        private readonly Label caption;
        private readonly Entry entry;

        public EntryWithLabel()
        {
            Spacing = 0;
            caption = new Label { FontSize = 12 };
            entry = new Entry();
            // Without this handler, typed text would reach only the inner entry. Text, and
            // anything bound to it, would keep the old value.
            entry.TextChanged += (sender, e) => Text = e.NewTextValue;
            Children.Add(caption);
            Children.Add(entry);
        }

        public string Label
        {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string Placeholder
        {
            get => (string)GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }

        public Keyboard Keyboard
        {
            get => (Keyboard)GetValue(KeyboardProperty);
            set => SetValue(KeyboardProperty, value);
        }
    }
}
