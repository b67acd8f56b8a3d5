/*
 * Flips a bool in both directions, so a two-way binding round-trips; null or any non-bool gives
 * null.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// Negates a bool; anything else gives null.
    /// </summary>
    public class BoolReverseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast to object gives both branches of the conditional one type.
            return value is bool flag ? !flag : (object)null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool flag ? !flag : (object)null;
        }
    }
}
