/*
 * Colors a decimal by sign: positive gets the profit color, negative the loss color, and zero,
 * null or a non-decimal value the neutral tertiary text color. The colors are read once from app
 * resources when the type is first used.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Obberio.UI.ValueConverters
{
    public class ProfitLossColorConverter : IValueConverter
    {
        private static Color profitColor = (Color)Application.Current.Resources["ProfitColor"];
        private static Color lossColor = (Color)Application.Current.Resources["LossColor"];
        private static Color neutralColor = (Color)Application.Current.Resources["TertiaryTextColor"];

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var profitOrLossValue = value as decimal?;
            return profitOrLossValue.GetValueOrDefault() == 0 ? neutralColor : profitOrLossValue > 0 ? profitColor : lossColor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
