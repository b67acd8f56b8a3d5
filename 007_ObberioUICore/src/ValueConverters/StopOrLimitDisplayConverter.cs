using System;
using System.Globalization;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// The distance of a stop or limit in points; "--" when there is none.
    /// </summary>
    public class StopOrLimitDisplayConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var points = value as decimal?;
            return points.GetValueOrDefault() != 0 ? points.Value.ToString("0.#####", culture) : "--";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
