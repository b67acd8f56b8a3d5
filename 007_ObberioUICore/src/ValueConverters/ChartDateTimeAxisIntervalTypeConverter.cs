/*
 * Turns an Interval value into the Syncfusion chart DateTimeIntervalType for a date-time axis, in
 * one direction only.
 */
using System;
using System.Globalization;
using Obberio.Domain.Enums;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    public class ChartDateTimeAxisIntervalTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not an Interval, null included, skips the switch and gets the Hours
            // fallback.
            if (value is Interval)
            {
                switch ((Interval)value)
                {
                    case Interval.m1:
                        return DateTimeIntervalType.Minutes;
                    case Interval.h1:
                        return DateTimeIntervalType.Hours;
                    case Interval.D1:
                        return DateTimeIntervalType.Days;
                    // Both m1 and m5 map to Minutes, and any other Interval value falls through to
                    // Hours.
                    case Interval.m5:
                        return DateTimeIntervalType.Minutes;
                }
            }

            return DateTimeIntervalType.Hours;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Binding back from an axis interval type to an Interval is not supported and throws.
            throw new NotImplementedException();
        }
    }
}
