/*
 * Reports whether a nullable value is set; one-way, since ConvertBack throws.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// True when the nullable value is set.
    /// </summary>
    public class NullableHasValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A Nullable with no value boxes to null, so this null check matches HasValue; any
            // non-null reference also gives true.
            return value != null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
