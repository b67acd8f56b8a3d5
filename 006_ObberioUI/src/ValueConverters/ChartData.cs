/*
 * Maps an Interval value to the settings of a chart's date-time axis: the step count, the step
 * unit, and how many units are shown when auto scrolling. All three converters read the same bound
 * Interval. A non-Interval value or an unlisted interval falls back to a step of 1, minutes, and
 * 30.
 */
using System.Globalization;

using Syncfusion.Maui.Charts;

using Obberio.Domain.Enums;

namespace Obberio.UI.ValueConverters;

public class ChartDateTimeAxisIntervalConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // M1 and D1 step by 1 unit and M5 by 5 units. Paired with the type converter, M5 gives a
        // 5-minute step.
        return value is Interval interval
            ? interval switch
            {
                Interval.M1 or Interval.D1 => 1,
                Interval.M5 => 5,
                _ => 1
            }
            : 1;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}

public class ChartDateTimeAxisIntervalTypeConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // H1 maps to hours here, but it gets the default step of 1 and delta of 30 in the other
        // two converters.
        return value is Interval interval
            ? interval switch
            {
                Interval.M1 => DateTimeIntervalType.Minutes,
                Interval.H1 => DateTimeIntervalType.Hours,
                Interval.D1 => DateTimeIntervalType.Days,
                Interval.M5 => DateTimeIntervalType.Minutes,
                _ => DateTimeIntervalType.Minutes
            }
            : DateTimeIntervalType.Minutes;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}

public class ChartDateTimeAxisAutoScrollingDeltaConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // M5 widens the visible window to 150 units, which at minute units holds the same 30
        // five-minute bars that M1 shows at one minute each.
        return value is Interval interval
            ? interval switch
            {
                Interval.M1 or Interval.D1 => 30,
                Interval.M5 => 5 * 30,
                _ => 30
            }
            : 30;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
