/*
 * Picks a text color for a discover item's ranked value. Items ranked by percent get a color by
 * sign, every other ranking gets the neutral tertiary text color, and items without a ranked value
 * get null.
 */
using System;
using System.Globalization;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Obberio.UI.Models;

using Obberio.UI.Views.Discover;

namespace Obberio.UI.ValueConverters
{
    public class DiscoverRankedTypeToColorConverter : IValueConverter
    {
        /// <summary>
        /// All three colors are read once from app resources, when the type is first used.
        /// </summary>
        private static readonly Color NeutralColor = (Color)Application.Current.Resources["TertiaryTextColor"];
        private static readonly Color ProfitColor = (Color)Application.Current.Resources["ProfitColor"];
        private static readonly Color LossColor = (Color)Application.Current.Resources["LossColor"];

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not DiscoverItemViewModel data || !data.RankedValue.HasValue)
            {
                return null;
            }

            return data.RankedBy switch
            {
                RankedBy.Percent => GetNumericColor(data.RankedValue),
                _ => NeutralColor
            };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        private static Color GetNumericColor(decimal? value)
        {
            if (!value.HasValue)
            {
                return NeutralColor;
            }

            // Zero counts as profit here, because only negative values get LossColor.
            return value.Value < 0 ? LossColor : ProfitColor;
        }
    }
}
