using System;
using System.Globalization;
using Xamarin.Forms;

namespace Obberio.UI.Core.ValueConverters
{
    /// <summary>
    /// A user's picture from the user id and the time it was last uploaded (the media the photo
    /// service uploads under the user id); none before a first upload.
    /// </summary>
    public class ProfileImageConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return values?.Length > 1 && values[0] is string userId && !string.IsNullOrEmpty(userId) && values[1] is DateTime uploaded
                ? new UriImageSource { Uri = new Uri($"{AppConfig.Settings.ApiUrl.TrimEnd('/')}/api/media/{userId}?t={uploaded:s}") }
                : null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
