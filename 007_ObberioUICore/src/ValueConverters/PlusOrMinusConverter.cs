using System;
using System.Globalization;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// The sign that goes before an amount: "+" for a gain, "-" for a loss, nothing for none.
    /// </summary>
    public class PlusOrMinusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var amount = (value as decimal?).GetValueOrDefault();
            return amount > 0 ? "+" : amount < 0 ? "-" : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
