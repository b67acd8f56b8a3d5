using System;
using System.Globalization;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// A price with the number of decimal places that the parameter Label shows; "--" for none or zero.
    /// </summary>
    public class DecimalToStringWithTrailingZeroConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var decimalValue = value as decimal?;
            if (!int.TryParse((parameter as Label)?.Text, out var decimalPlaces))
            {
                return "--";
            }

            return decimalValue.GetValueOrDefault() != 0 ? decimalValue.Value.ToString($"n{decimalPlaces}", culture) : "--";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
