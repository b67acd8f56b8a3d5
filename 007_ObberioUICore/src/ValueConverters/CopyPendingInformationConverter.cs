/*
 * Ignores the bound value and returns one of four localised texts, chosen at random on each
 * conversion.
 */
using System;
using System.Globalization;
using Obberio.UI.Core.Resx;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// One of the four "copy pending" texts, picked at random.
    /// </summary>
    public class CopyPendingInformationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Next(1, 5) excludes its upper bound, so the key ends in 1 to 4; the lookup uses
            // Resources.Culture, not the binding's culture.
            return Resources.ResourceManager.GetString($"Copy_Pending_Information_{random.Next(1, 5)}", Resources.Culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// One static generator shared by every instance.
        /// </summary>
        private static readonly Random random = new Random();
    }
}
