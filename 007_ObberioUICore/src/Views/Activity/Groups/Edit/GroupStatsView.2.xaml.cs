/*
 * Loads the view's XAML and builds data templates in code for trade rows, stat labels and
 * separators. Their styles and colors come from FindResource, which looks in this view's
 * resources, then each parent's, then the application's.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obberio.UI.Core.Views.Activity.Groups.Edit
{
    public partial class GroupStatsView : StackLayout
    {
        void InitializeComponent()
        {
            this.LoadFromXaml(typeof(GroupStatsView));
        }

        private DataTemplate CreateTradeItemTemplate()
        {
            // The factory runs once per displayed item, so every trade row gets its own TradeView.
            return new DataTemplate(() => new TradeView
            {
                Margin = new Thickness(20, 11, 20, 12),
                HeightRequest = 40
            });
        }

        private DataTemplate CreateTradeSeparatorTemplate()
        {
            return new DataTemplate(() => CreateSeparator());
        }

        private DataTemplate CreateStatItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    Margin = new Thickness(20, 15, 10, 15),
                    HeightRequest = 30,
                    Style = (Style)FindResource("LabelRegularFontWithPointThreeSpacing"),
                    HorizontalOptions = LayoutOptions.Start,
                    FontSize = 17,
                    TextColor = (Color)FindResource("ParagraphColor"),
                    LineBreakMode = LineBreakMode.NoWrap,
                    VerticalTextAlignment = TextAlignment.Center
                };
                // The "." path binds to the item itself, so each stat item is shown directly as
                // the label's text.
                label.SetBinding(Label.TextProperty, ".");
                return label;
            });
        }

        private DataTemplate CreateStatSeparatorTemplate()
        {
            return new DataTemplate(() => CreateSeparator());
        }

        private BoxView CreateSeparator()
        {
            // The left-only margin insets the separator to line up with the row content's 20-unit
            // left margin.
            return new BoxView
            {
                Margin = new Thickness(20, 0, 0, 0),
                Style = (Style)FindResource("SeparatorStyle")
            };
        }

        private object FindResource(string key)
        {
            // The nearest element holding the key wins, so a parent can override an
            // application-wide style.
            for (Element element = this; element != null; element = element.Parent)
            {
                if (element is VisualElement visual && visual.Resources != null && visual.Resources.TryGetValue(key, out var value))
                    return value;
            }
            // Reached only when no ancestor's dictionary holds the key.
            return Application.Current.Resources[key];
        }
    }
}
