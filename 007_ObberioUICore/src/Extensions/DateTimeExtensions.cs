using System;

namespace Obberio.UI.Core.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Marks the time as UTC without shifting the clock.
        /// </summary>
        public static DateTime EnsureDateTimeKindUtc(this DateTime dateTime) =>
            dateTime.Kind == DateTimeKind.Utc ? dateTime : new DateTime(dateTime.Ticks, DateTimeKind.Utc);

        public static DateTime? EnsureDateTimeKindUtc(this DateTime? dateTime) =>
            dateTime?.EnsureDateTimeKindUtc();

        /// <summary>
        /// The chat's day separator: Today, Yesterday, the weekday within the last week, else the
        /// date (with the year when it is not this year's).
        /// </summary>
        public static string ToDisplayDate(this DateTime date)
        {
            var today = DateTime.Today;
            if (date.Date == today) return "Today";
            if (date.Date == today.AddDays(-1)) return "Yesterday";
            if (date > today.AddDays(-7) && date < today) return date.ToString("dddd");
            return date.ToString(date.Year == today.Year ? "dd MMM" : "dd MMM yyyy");
        }
    }
}
