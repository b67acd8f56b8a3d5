using System;
using System.Globalization;

namespace Obberio.UI.Core.Extensions
{
    /// <summary>
    /// Dates as the profile and group screens show them ("12 Mar 2021", in local time).
    /// </summary>
    public static class DisplayDateExtensions
    {
        public static string ToNewDisplayDate(this DateTime? dateTime) =>
            dateTime?.ToLocalTime().ToString("dd MMM yyyy", CultureInfo.CurrentCulture) ?? string.Empty;
    }
}
