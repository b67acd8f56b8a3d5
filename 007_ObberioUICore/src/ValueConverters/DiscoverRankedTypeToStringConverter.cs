using System;
using System.Globalization;
using Obberio.UI.Core.Models;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// The line under a discover entry: the figure it is ranked by and what it counts; empty when the
    /// entry comes without a figure.
    /// </summary>
    public class DiscoverRankedTypeToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is RankedData data) || !data.RankedValue.HasValue)
            {
                return string.Empty;
            }

            return data.RankedBy == RankedBy.Profit
                ? $"{data.RankedValue.Value:+#,##0.00;-#,##0.00} {data.RankedBy}"
                : $"{data.RankedValue.Value:#,##0} {data.RankedBy}";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
