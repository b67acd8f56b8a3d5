using System;
using System.Globalization;
using Obberio.Domain.Enums;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// A fee type and its name as the fee screen lists it (Performance, Subscription).
    /// </summary>
    public class FeeTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is FeeType feeType ? feeType.ToString() : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Enum.TryParse(value as string, out FeeType feeType) ? feeType : (FeeType?)null;
        }
    }
}
