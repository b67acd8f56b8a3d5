/*
 * FormatStatConverter shortens counts with K and M suffixes and IntToStringConverter prints a
 * whole number; both are one-way.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// A count as the profile header shows it: 950, 1.2K, 3.4M.
    /// </summary>
    public class FormatStatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null counts as zero; a string is parsed with the binding culture and throws if it is
            // not a number.
            var number = System.Convert.ToDecimal(value ?? 0, culture);
            if (Math.Abs(number) >= 1000000)
            {
                return (number / 1000000).ToString("0.#", culture) + "M";
            }

            // The thresholds test the raw value, while the output rounds to one decimal: 1234
            // gives "1.2K", -1500 gives "-1.5K", 999960 gives "1000K".
            return Math.Abs(number) >= 1000 ? (number / 1000).ToString("0.#", culture) + "K" : number.ToString("0", culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// A whole number as text.
    /// </summary>
    public class IntToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Convert.ToInt64 rounds fractions to the nearest even integer, so 2.5 gives "2".
            return System.Convert.ToInt64(value ?? 0, culture).ToString(culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
