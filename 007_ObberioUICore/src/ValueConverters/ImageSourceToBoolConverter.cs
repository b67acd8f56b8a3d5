using System;
using System.Globalization;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// True when there is an image to show.
    /// </summary>
    public class ImageSourceToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is ImageSource source && !source.IsEmpty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// True when there is no image to show (the placeholder shows instead).
    /// </summary>
    public class ImageSourceToBoolReverseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is ImageSource source) || source.IsEmpty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
