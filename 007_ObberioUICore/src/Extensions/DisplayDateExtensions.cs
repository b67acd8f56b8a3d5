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

        /// <summary>Date and time as the feed and comments show them ("Mar 12, 2021 at 14:05").</summary>
        public static string ToDisplayDateTime(this DateTime date) => date.ToString("MMM dd, yyyy 'at' HH:mm");
    }
}
