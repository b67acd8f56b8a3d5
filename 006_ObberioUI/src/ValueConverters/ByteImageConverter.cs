/*
 * Wraps a byte array as an image source and returns null for anything that is not a byte array.
 */
using System.Globalization;

namespace Obberio.UI.ValueConverters;

public class ByteImageConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var image = value as byte[];

        // The factory makes a fresh MemoryStream over the same array each time the image source
        // reads it.
        return image == null ? null : ImageSource.FromStream(() => new MemoryStream(image));
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
