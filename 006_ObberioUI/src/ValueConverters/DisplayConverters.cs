using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace Obberio.UI.ValueConverters;

/// <summary>True when the value is null (or an empty string).</summary>
public class IsNullConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is string text ? text.Length == 0 : value == null;
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>"+" for a profit, "-" for a loss, nothing for zero or no value.</summary>
public class PlusOrMinusConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var amount = value as decimal?;
        return amount > 0 ? "+" : amount < 0 ? "-" : string.Empty;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>The size of a profit or loss, unsigned, with two decimals.</summary>
public class ProfitOrLossDisplayConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is decimal amount ? Math.Abs(amount).ToString("N2", culture) : string.Empty;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>A profit or loss with its sign and two decimals, such as +12.50 or -3.00.</summary>
public class SignedCurrencyStringConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is decimal amount ? (amount > 0 ? "+" : string.Empty) + amount.ToString("N2", culture) : string.Empty;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>A UTC time shown as local date and time; no value shows nothing.</summary>
public class NullableDateTimeToLocalDateTimeStringConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value switch
    {
        DateTime time => time.ToLocalTime().ToString("g", culture),
        DateTimeOffset time => time.ToLocalTime().ToString("g", culture),
        _ => string.Empty,
    };

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>Up to two initials of a name, such as "JS" for "John Smith".</summary>
public class StringToInitialsConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var words = (value as string ?? string.Empty).Split(' ', StringSplitOptions.RemoveEmptyEntries);
        return words.Length == 0 ? string.Empty
            : words.Length == 1 ? words[0].Substring(0, 1).ToUpperInvariant()
            : $"{words[0][0]}{words[^1][0]}".ToUpperInvariant();
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>
/// Expects values[0] as the strategy id and values[1] as its last image upload; no upload means no image.
/// </summary>
public class StrategyImageConverter : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        => values?.Length > 1 && values[0] != null && values[1] is DateTime uploaded
            ? new UriImageSource
            {
                Uri = new Uri($"https://assets.mirrorapp.example/images/strategies/thumbnails/{values[0]}?t={uploaded:s}"),
                CacheValidity = TimeSpan.FromDays(30),
                CachingEnabled = true
            }
            : null;

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>
/// Expects values[0] as the user id and values[1] as the last photo upload; no upload means no image.
/// </summary>
public class ProfileImageConverter : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        => values?.Length > 1 && values[0] is string userId && !string.IsNullOrEmpty(userId) && values[1] is DateTime uploaded
            ? new UriImageSource
            {
                Uri = new Uri($"https://assets.mirrorapp.example/images/users/thumbnails/{userId}?t={uploaded:s}"),
                CacheValidity = TimeSpan.FromDays(30),
                CachingEnabled = true
            }
            : null;

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>The AppResources text named by the parameter (a key prefix) and the value, else the value itself.</summary>
public class ResourceConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value == null ? string.Empty
            : Resources.Localization.AppResources.ResourceManager.GetString($"{parameter}{value}", culture) ?? value.ToString();

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>Text with its web links as underlined spans that open in the browser when tapped.</summary>
public class StringToLinkConverter : IValueConverter
{
    private static readonly System.Text.RegularExpressions.Regex Link = new(@"https?://\S+", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var text = value as string ?? string.Empty;
        var formatted = new FormattedString();
        var start = 0;
        foreach (System.Text.RegularExpressions.Match match in Link.Matches(text))
        {
            if (match.Index > start)
                formatted.Spans.Add(new Span { Text = text.Substring(start, match.Index - start) });
            var link = new Span { Text = match.Value, TextDecorations = TextDecorations.Underline };
            var url = match.Value;
            link.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => Microsoft.Maui.ApplicationModel.Launcher.OpenAsync(url)) });
            formatted.Spans.Add(link);
            start = match.Index + match.Length;
        }
        if (start < text.Length)
            formatted.Spans.Add(new Span { Text = text.Substring(start) });
        return formatted;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>A decimal? shown in an entry: blank text is no value, text that is no number keeps the old value.</summary>
public class NullableDecimalConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is decimal amount ? amount.ToString(culture) : string.Empty;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => string.IsNullOrWhiteSpace(value as string) ? null
            : decimal.TryParse((string)value, NumberStyles.Number, culture, out var amount) ? amount : Binding.DoNothing;
}

/// <summary>The validation error that an IDataErrorInfo value gives for the property named by the parameter.</summary>
public class IDataErrorInfoConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is System.ComponentModel.IDataErrorInfo info && parameter is string property ? info[property] : null;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>
/// The MAUI form of 007's SearchVisibilityConverter: the search box expanded while the bound flag is true,
/// hidden when false; a null or non-bool value keeps it expanded.
/// </summary>
public class SearchVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is false ? SearchBoxVisibility.Hidden : SearchBoxVisibility.Expanded;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}
