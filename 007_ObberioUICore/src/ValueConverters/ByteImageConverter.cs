/*
 * Turns a byte array into an image source; null, an empty array or any other type gives no image.
 */
using System;
using System.Globalization;
using System.IO;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// An image from its bytes; none for no bytes.
    /// </summary>
    public class ByteImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The factory makes a new MemoryStream on each call, so the image can be loaded more
            // than once from the same bytes.
            return value is byte[] bytes && bytes.Length > 0 ? ImageSource.FromStream(() => new MemoryStream(bytes)) : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
