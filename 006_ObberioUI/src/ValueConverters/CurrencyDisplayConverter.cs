/*
 * Passes a non-empty currency string to the ToGetByIsoCode extension and returns its result. Null,
 * a non-string or an empty string gives an empty string, and ConvertBack throws
 * NotSupportedException.
 */
using System;
using System.Globalization;

using Obberio.UI.Queries;
using Obberio.UI.Views.Account;

namespace Obberio.UI.ValueConverters;

public class CurrencyDisplayConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var valueCurrency = value as string;
        if (string.IsNullOrEmpty(valueCurrency))
        {
            return string.Empty;
        }

        var currency = valueCurrency.ToGetByIsoCode();
        return currency;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
