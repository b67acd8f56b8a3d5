/*
 * Two attached colour properties for a SearchBar, read and written through plain static accessors
 * rather than extension methods.
 */
using Xamarin.Forms;

namespace Obberio.UI.Core.Extensions
{
    /// <summary>
    /// Attached properties that the platform search bar renderer reads to colour a SearchBar.
    /// </summary>
    public static class SearchBarExtensions
    {
        /// <summary>
        /// This is separate from EditorExtensions.LineColorProperty despite the same name; both
        /// default to Color.Default, and setting one leaves the other unchanged.
        /// </summary>
        public static readonly BindableProperty LineColorProperty =
            BindableProperty.CreateAttached("LineColor", typeof(Color), typeof(SearchBarExtensions), Color.Default);

        /// <summary>
        /// Defaults to Color.Default, the same value the other colour properties here use when no
        /// colour is set.
        /// </summary>
        public static readonly BindableProperty SearchBoxBackgroundColorProperty =
            BindableProperty.CreateAttached("SearchBoxBackgroundColor", typeof(Color), typeof(SearchBarExtensions), Color.Default);

        public static Color GetLineColor(BindableObject view) => (Color)view.GetValue(LineColorProperty);

        public static void SetLineColor(BindableObject view, Color value) => view.SetValue(LineColorProperty, value);

        public static Color GetSearchBoxBackgroundColor(BindableObject view) => (Color)view.GetValue(SearchBoxBackgroundColorProperty);

        public static void SetSearchBoxBackgroundColor(BindableObject view, Color value) => view.SetValue(SearchBoxBackgroundColorProperty, value);
    }
}
