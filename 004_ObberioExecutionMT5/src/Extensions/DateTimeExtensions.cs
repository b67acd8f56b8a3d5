using mtapi.mt5;

namespace Obberio.Execution.MT5.Extensions;

public static class DateTimeExtensions
{
    /// <summary>
    /// The server offset is subtracted to reach UTC; an offset of 120 minutes turns 14:00 server
    /// time into 12:00 UTC.
    /// </summary>
    public static DateTime FromServerTime(this DateTime timestamp, MT5API client)
    {
        return DateTime.SpecifyKind(timestamp.AddMinutes(-1 * client.ServerTimeZoneInMinutes), DateTimeKind.Utc);
    }

    /// <summary>
    /// The same shift by a stored execution offset in hours; an offset of 2 turns 14:00 server time
    /// into 12:00 UTC.
    /// </summary>
    public static DateTime FromServerTime(this DateTime timestamp, decimal offset)
    {
        return DateTime.SpecifyKind(timestamp.AddHours(-1 * (double)offset), DateTimeKind.Utc);
    }

    /// <summary>
    /// Inverse of FromServerTime; the result is marked Unspecified because it is server-local.
    /// </summary>
    public static DateTime ToServerTime(this DateTime timestamp, MT5API client)
    {
        return DateTime.SpecifyKind(timestamp.AddMinutes(client.ServerTimeZoneInMinutes), DateTimeKind.Unspecified);
    }
}
