using System;
using System.Globalization;
using Obberio.Domain.DomainEntities.GroupChat.Interfaces;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// True unless the message is the last of a run from one sender (or stands alone).
    /// </summary>
    public class IsNotLastMessageOrderConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is MessageOrder order && order != MessageOrder.Last;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
