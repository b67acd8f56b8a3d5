/*
 * Negates a bound bool for display. ConvertBack is not implemented, so the binding only works one
 * way.
 */
using System.Globalization;

namespace Obberio.UI.ValueConverters;

public class BoolReverseConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Any non-bool value, including null, gives null.
        return (value as bool?).HasValue ? !(value as bool?) : null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
