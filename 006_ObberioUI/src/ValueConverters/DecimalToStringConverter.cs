/*
 * Formats decimals for display, showing "--" for null, non-decimal or zero values. The second
 * converter takes the number of decimal places from the Text of a Label passed as the parameter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Obberio.UI.ValueConverters
{
    public class DecimalToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var decimalValue = value as decimal?;
            // Non-zero values use the default ToString of decimal in the current culture, which
            // keeps the stored scale.
            return decimalValue.GetValueOrDefault() != 0 ? decimalValue.ToString() : "--";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
    public class DecimalToStringWithTrailingZeroConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var decimalValue = value as decimal?;
            // If the Text is not an integer, the result is "--" whatever the value.
            if (!int.TryParse((parameter as Microsoft.Maui.Controls.Label).Text, out var decimalPlaces))
            {
                return "--";
            }
            // The "n" format adds group separators and rounds to the given places, e.g. 1234.5
            // with "2" gives 1,234.50 in en-US.
            return decimalValue.GetValueOrDefault() != 0 ? decimalValue.Value.ToString($"n{decimalPlaces}") : "--";
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
