using System;
using System.Globalization;
using Obberio.Domain.Enums;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// The label format of the market chart's date-time axis for the selected candle period: the
    /// time of day for minute and hour candles, the date for daily ones; one-way only.
    /// </summary>
    public class ChartDateTimeAxisFormatStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Interval interval && interval == Interval.D1 ? "dd MMM" : "HH:mm";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
