/*
 * Builds a cached picture source for a group from its internal name and a picture date. It returns
 * null when either is missing.
 */
using System.Globalization;

using Microsoft.Maui.Controls;

namespace Obberio.UI.ValueConverters;

public class GroupImageConverter : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        if (values == null || values.Length == 0)
        {
            return null;
        }

        var internalName = values[0] as string;
        var pictureDate = values[1] as DateTime?;

        if (string.IsNullOrEmpty(internalName) || !pictureDate.HasValue)
        {
            return null;
        }

        // The date goes into the query string through its default, culture-dependent ToString, so
        // a changed date gives a new URI and skips the 30-day cache.
        var link = $"https://api.mirrorapp.example/api/groups/{internalName}/picture?t={pictureDate}";
        return new UriImageSource
        {
            Uri = new Uri(link),
            CacheValidity = TimeSpan.FromDays(30),
            CachingEnabled = true
        };
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
