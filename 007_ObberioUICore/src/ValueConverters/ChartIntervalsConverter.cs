/*
 * Turns a sequence of intervals into a list of their segment texts through
 * ChartIntervalConverter.ToText, so both converters show the same labels.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using Obberio.Domain.Enums;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// Chart intervals as the texts of their segments.
    /// </summary>
    public class ChartIntervalsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a sequence of Interval, including null, gives null; ToList
            // builds the list once, at conversion.
            return (value as IEnumerable<Interval>)?.Select(ChartIntervalConverter.ToText).ToList();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
