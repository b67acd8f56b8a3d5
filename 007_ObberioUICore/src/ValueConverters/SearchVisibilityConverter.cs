/*
 * Converts a search field's focus flag into a SearchBoxVisibility, keeping the box expanded unless
 * the flag is false.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    public class SearchVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var inputValue = value is bool isFocused && isFocused;

            // Null or any non-bool input keeps the box Expanded, so only a bool false gives
            // Hidden.
            if (!(value is bool)) return SearchBoxVisibility.Expanded;

            return inputValue ? SearchBoxVisibility.Expanded : SearchBoxVisibility.Hidden;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
