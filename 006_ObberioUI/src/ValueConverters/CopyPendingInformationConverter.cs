/*
 * Ignores the bound value and returns one of several localized messages picked at random.
 */
using System;
using System.Globalization;
using Microsoft.Maui.Controls;
using Obberio.UI.Resources.Localization;


namespace Obberio.UI.ValueConverters
{
    public class CopyPendingInformationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var random = new Random();
            // The upper bound of Random.Next is exclusive, so keys ending in 1 to 4 are chosen.
            // Each evaluation of the binding may pick a different one.
            return AppResources.ResourceManager.GetString($"Copy_Pending_Information_{random.Next(1, 5)}");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
