using System;
using System.Globalization;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// A profit or loss with its sign and two decimals, such as +12.50 or -3.00.
    /// </summary>
    public class SignedCurrencyStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var amount = (value as decimal?).GetValueOrDefault();
            return (amount > 0 ? "+" : string.Empty) + amount.ToString("N2", culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
