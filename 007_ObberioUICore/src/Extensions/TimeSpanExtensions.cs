using System;

namespace Obberio.UI.Core.Extensions
{
    public static class TimeSpanExtensions
    {
        /// <summary>
        /// A UTC time of day (a market's trading start or end) as today's local time.
        /// </summary>
        public static DateTime ToLocalTime(this TimeSpan utcTimeOfDay)
        {
            return DateTime.SpecifyKind(DateTime.UtcNow.Date.Add(utcTimeOfDay), DateTimeKind.Utc).ToLocalTime();
        }
    }
}
