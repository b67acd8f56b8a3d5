/*
 * Treats the span as a time of day on today's UTC date and converts that moment to local time.
 */
using System;

namespace Obberio.UI.Extensions;

public static class DayOfWeekExt
{
    public static DateTime ToLocalTime(this TimeSpan timespan)
    {
        DateTime timeInUtc = DateTime.UtcNow;
        timeInUtc = timeInUtc.Date;
        DateTime myTime = timeInUtc.Add(timespan);
        return TimeZoneInfo.ConvertTime(myTime, TimeZoneInfo.Local);
    }
}
