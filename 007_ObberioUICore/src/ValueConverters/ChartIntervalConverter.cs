/*
 * Maps each chart interval to its localised segment text, and a selected text back to its
 * interval, both through ToText.
 */
using System;
using System.Globalization;
using Obberio.Domain.Enums;
using Obberio.UI.Core.Resx;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// A chart interval as the text of its segment, and back.
    /// </summary>
    public class ChartIntervalConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Interval interval ? ToText(interval) : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Tries every enum value in declared order and returns the first whose text matches; a
            // non-string value or an unmatched text yields null.
            foreach (Interval interval in Enum.GetValues(typeof(Interval)))
            {
                if (ToText(interval) == value as string)
                {
                    return interval;
                }
            }

            return null;
        }

        /// <summary>
        /// Internal so that ChartIntervalsConverter can reuse the same labels.
        /// </summary>
        internal static string ToText(Interval interval)
        {
            switch (interval)
            {
                case Interval.OneMin:
                    return Resources.MarketPriceHistoryView_Interval_OneMinute;
                case Interval.FiveMin:
                    return Resources.MarketPriceHistoryView_Interval_FiveMinutes;
                case Interval.OneHour:
                    return Resources.MarketPriceHistoryView_Interval_OneHour;
                // Any value other than the three above gets the one-day text, and ConvertBack
                // returns the first such value in enum order.
                default:
                    return Resources.MarketPriceHistoryView_Interval_OneDay;
            }
        }
    }
}
