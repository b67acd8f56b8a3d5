/*
 * Turns plain text into a FormattedString by splitting it around every web link the pattern finds.
 * The text between links becomes plain spans, and each link becomes a span that opens through
 * Xamarin.Essentials' Launcher when tapped.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// A chat message's text with its web links as underlined spans that open in the browser when tapped.
    /// </summary>
    public class StringToLinkConverter : IValueConverter
    {
        private static readonly Regex Link = new Regex(@"https?://\S+", RegexOptions.IgnoreCase);

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value as string ?? string.Empty;
            var formatted = new FormattedString();
            var start = 0;
            foreach (Match match in Link.Matches(text))
            {
                if (match.Index > start)
                    formatted.Spans.Add(new Span { Text = text.Substring(start, match.Index - start) });
                var url = match.Value;
                var link = new Span { Text = url, TextDecorations = TextDecorations.Underline };
                link.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => Launcher.OpenAsync(url)) });
                formatted.Spans.Add(link);
                start = match.Index + match.Length;
            }
            if (start < text.Length)
                formatted.Spans.Add(new Span { Text = text.Substring(start) });
            return formatted;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
