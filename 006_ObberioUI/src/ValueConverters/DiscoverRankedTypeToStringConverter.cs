/*
 * Formats a discover item's ranked value as text according to what it is ranked by: a signed
 * percentage for Percent, a date for Ticks, and an empty string otherwise. It returns null when
 * there is no item or no value.
 */
using System;
using System.Globalization;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Obberio.UI.Models;

using Obberio.UI.Views.Discover;

namespace Obberio.UI.ValueConverters
{
    public class DiscoverRankedTypeToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not DiscoverItemViewModel data || !data.RankedValue.HasValue)
            {
                return null;
            }

            return data.RankedBy switch
            {
                RankedBy.Percent => FormatNumericMetric(data),
                RankedBy.Ticks => FormatDateMetric(data),
                _ => string.Empty
            };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        private static string FormatNumericMetric(DiscoverItemViewModel data) =>
            data.RankedValue?.ToString("+#,##0.00%;-#,##0.00%;--");

        private static string FormatDateMetric(DiscoverItemViewModel data)
        {
            if (!data.RankedValue.HasValue)
            {
                return null;
            }

            try
            {
                // The value is rounded to a long and read as DateTime ticks. A value outside the
                // DateTime range throws, and the catch returns null.
                var date = new DateTime(System.Convert.ToInt64(data.RankedValue.Value));
                return date.ToString("dd MMM yyyy");
            }
            catch
            {
                return null;
            }
        }
    }
}
