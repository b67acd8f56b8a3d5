/*
 * Builds the row template for profile stats category items: a horizontal pair of labels, both
 * bound to the whole item through one converter. Resources are resolved by walking up from this
 * view to the application.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.Profile
{
	public partial class ProfileStatsViewTemplate : StackLayout
    {
        private DataTemplate CategoryItemTemplate
        {
            get
            {
                // The factory runs for each item, so FindResource searches this view's parent
                // chain at that moment, not the item's own visuals.
                return new DataTemplate(() =>
                {
                    var layout = new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        Padding = new Thickness(1)
                    };

                    // The unboxing cast needs "ParagraphColor" to resolve to a Color, because
                    // there is no fallback.
                    var nameLabel = new Label
                    {
                        FontSize = 12,
                        TextColor = (Color)FindResource("ParagraphColor")
                    };
                    // The "Label" converter parameter is what sets this binding apart from the
                    // value label's binding, apart from the format.
                    nameLabel.SetBinding(Label.TextProperty, new Binding(".",
                        converter: (IValueConverter)FindResource("CategoryItemOtherValueConverterKey"),
                        converterParameter: "Label"));
                    layout.Children.Add(nameLabel);

                    var valueLabel = new Label
                    {
                        FontSize = 12,
                        TextColor = (Color)FindResource("ParagraphColor")
                    };
                    // P0 shows a numeric result as a whole percentage, so 0.256 becomes 26%.
                    valueLabel.SetBinding(Label.TextProperty, new Binding(".",
                        converter: (IValueConverter)FindResource("CategoryItemOtherValueConverterKey"),
                        stringFormat: "{0:P0}"));
                    layout.Children.Add(valueLabel);

                    return layout;
                });
            }
        }

        private object FindResource(string key)
        {
            // The nearest element wins, so a key defined closer to this view shadows one higher
            // up.
            for (Element element = this; element != null; element = element.Parent)
            {
                if (element is VisualElement visual && visual.Resources != null && visual.Resources.TryGetValue(key, out var value))
                    return value;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                return appValue;

            // Callers get null unchanged, and their casts must cope with it.
            return null;
        }
    }
}
