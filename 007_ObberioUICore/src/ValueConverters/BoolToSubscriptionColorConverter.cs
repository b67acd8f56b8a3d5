using System;
using System.Globalization;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// The subscription card colour: the primary colour once payment details exist, else the inactive colour.
    /// </summary>
    public class BoolToSubscriptionColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // TryGetValue also searches the dictionaries merged into the merged ones (the colours).
            Application.Current.Resources.TryGetValue(value is bool hasPaymentDetails && hasPaymentDetails ? "PrimaryColor" : "InactiveColor", out var color);
            return color;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
