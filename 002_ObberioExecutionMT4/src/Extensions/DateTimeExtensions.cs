/*
 * Converts an MT4 server timestamp to UTC by shifting it by the gap between the local UTC clock
 * and the client's reported server time, then marking the result as UTC.
 */
using System;
using TradingAPI.MT4Server;

namespace Obberio.Execution.MT4.Extensions
{
    public static class DateTimeExtensions
    {
        public static DateTime FromServerTime(this DateTime timestamp, QuoteClient client)
        {
            var serverTime = new DateTime(client.ServerTime.Ticks, DateTimeKind.Local);

            // A server time of MinValue means none has been reported, so the timestamp passes
            // through unshifted; e.g. server 14:00, UTC now 12:00 gives −7200 s.
            var timeAdjustment = client.ServerTime != DateTime.MinValue
                ? DateTime.UtcNow.Subtract(serverTime).TotalSeconds
                : 0;

            return new DateTime(timestamp.AddSeconds(Convert.ToDouble(timeAdjustment)).Ticks, DateTimeKind.Utc);
        }
    }
}
