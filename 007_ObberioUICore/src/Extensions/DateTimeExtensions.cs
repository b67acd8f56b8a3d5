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
    }
}
