/*
 * Builds a cached thumbnail image source for an account from two bound values, an int account
 * number and a DateTime. It returns null when either value is missing.
 */
using System.Globalization;

using Microsoft.Maui.Controls;

namespace Obberio.UI.ValueConverters;

public class CopierImageConverter : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        if (values == null || values.Length == 0)
        {
            return null;
        }

        // The values are read by position. A value of another type becomes null through the as
        // casts.
        var accountNumber = values[0] as int?;
        var pictureDate = values[1] as DateTime?;

        // The date goes into the query string in sortable "s" format, so a new date gives a new
        // URI and bypasses the 30-day cache.
        return string.IsNullOrWhiteSpace(accountNumber?.ToString()) || !pictureDate.HasValue
            ? null
            : new UriImageSource
            {
                Uri = new Uri(
                    string.Format(
                        "https://assets.mirrorapp.example/images/copiers/thumbnails/{0}?t={1}",
                        accountNumber,
                        pictureDate.Value.ToString("s")
                    )
                ),
                CacheValidity = TimeSpan.FromDays(30),
                CachingEnabled = true
            };
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
