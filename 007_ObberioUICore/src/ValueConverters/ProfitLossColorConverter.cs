using System;
using System.Globalization;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// The profit colour for a gain, the loss colour for a loss, the paragraph colour for none.
    /// </summary>
    public class ProfitLossColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var profitOrLoss = (value as decimal?).GetValueOrDefault();
            var key = profitOrLoss == 0 ? "ParagraphColor" : profitOrLoss > 0 ? "ProfitColor" : "LossColor";
            return Application.Current.Resources[key];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
