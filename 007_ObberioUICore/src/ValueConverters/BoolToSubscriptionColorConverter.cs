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
            return value is bool hasPaymentDetails && hasPaymentDetails
                ? Application.Current.Resources["PrimaryColor"]
                : Application.Current.Resources["InactiveColor"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
