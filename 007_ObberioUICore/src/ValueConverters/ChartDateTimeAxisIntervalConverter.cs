using System;
using System.Globalization;
using Obberio.Domain.Enums;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// Steps between the labels of the chart's date-time axis for the selected candle period, in the
    /// unit ChartDateTimeAxisIntervalTypeConverter gives: five-minute candles label every five minutes,
    /// the others every unit; one-way only.
    /// </summary>
    public class ChartDateTimeAxisIntervalConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Interval interval && interval == Interval.m5 ? 5d : 1d;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
