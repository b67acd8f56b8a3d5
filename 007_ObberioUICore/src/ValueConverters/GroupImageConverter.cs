using System;
using System.Globalization;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// A group's picture from the group's id and the time its picture was uploaded (the backend's
    /// api/groups/{id}/picture); none before a first upload. The time in the address makes a new
    /// upload fetch afresh.
    /// </summary>
    public class GroupImageConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return values?.Length > 1 && values[0] is string groupId && !string.IsNullOrEmpty(groupId) && values[1] is DateTime uploaded
                ? new UriImageSource { Uri = new Uri($"{AppConfig.Settings.ApiUrl.TrimEnd('/')}/api/groups/{groupId}/picture?t={uploaded:s}"), CacheValidity = TimeSpan.FromDays(30) }
                : null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
