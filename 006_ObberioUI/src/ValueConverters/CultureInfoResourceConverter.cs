/*
 * Looks up a localized string, named by the converter parameter, in a culture chosen from the
 * bound country code. The chosen culture is cached per country code in a static dictionary that
 * all instances share.
 */
using System.Collections.Concurrent;
using System.Globalization;

using Microsoft.Extensions.Configuration;

using Obberio.UI.Resources.Localization;

namespace Obberio.UI.ValueConverters;

public class CultureInfoResourceConverter : IValueConverter
{
    static ConcurrentDictionary<string, CultureInfo> cache = new();

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // A missing key gives an empty string, and a missing country code uses the default lookup
        // culture.
        if (parameter is not string resourceKey || string.IsNullOrWhiteSpace(resourceKey))
        {
            return string.Empty;
        }

        var countryCode = value as string;
        if (string.IsNullOrWhiteSpace(countryCode))
        {
            return AppResources.ResourceManager.GetString(resourceKey);
        }

        var ci = cache.GetOrAdd(countryCode, k =>
        {
            // If a broker matches, its BasedOnRegion R gives the culture "en-R", e.g. "GB" gives
            // en-GB. If none matches, the culture of the first call for this code is stored and
            // reused by later calls.
            var regionCode = AppConfig.Settings?.Brokers?.FirstOrDefault(x => x.CountryCode == countryCode)?.BasedOnRegion;
            if (!string.IsNullOrWhiteSpace(regionCode))
            {
                var culture = CultureInfo.CreateSpecificCulture("en-" + regionCode);
                return culture;
            }

            return culture;
        });

        return AppResources.ResourceManager.GetString(resourceKey, ci);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
