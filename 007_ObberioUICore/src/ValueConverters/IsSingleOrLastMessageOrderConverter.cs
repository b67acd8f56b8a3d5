using System;
using System.Globalization;
using Obberio.Domain.DomainEntities.GroupChat.Interfaces;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// True for a message that stands alone or ends a run from one sender.
    /// </summary>
    public class IsSingleOrLastMessageOrderConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is MessageOrder order) || order == MessageOrder.Last;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
