/*
 * Turns a currency code string into its display symbol through ToGetByIsoCode.
 */
using System;
using System.Globalization;
using Obberio.UI.Core.Queries;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// The symbol of an ISO currency code; empty for none.
    /// </summary>
    public class CurrencyDisplayConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var currencyCode = value as string;
            // Null, empty or non-string values give an empty string, so ToGetByIsoCode only sees
            // non-empty codes.
            return string.IsNullOrEmpty(currencyCode) ? string.Empty : currencyCode.ToGetByIsoCode();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
