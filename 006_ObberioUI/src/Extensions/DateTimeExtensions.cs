/*
 * Formats dates for display and relabels their DateTimeKind as Utc. The nullable overloads return
 * null for null and otherwise defer to the non-nullable version. The relative formats compare
 * against DateTime.Today and take their strings or patterns from AppResources.
 */
using System;
using Obberio.UI.Resources.Localization;


namespace Obberio.UI.Extensions;

public static class DateTimeExtensions
{
    public static DateTime EnsureDateTimeKindUtc(this DateTime dateTime)
    {
        if (dateTime.Kind == DateTimeKind.Utc)
        {
            return dateTime;
        }
        else
        {
            // Keeps the ticks and changes only the kind: Local 10:00 becomes 10:00 UTC, not
            // shifted by the offset.
            return new DateTime(dateTime.Ticks, DateTimeKind.Utc);   
        }
    }

    public static DateTime? EnsureDateTimeKindUtc(this DateTime? dateTime)
    {
        if (!dateTime.HasValue)
            return null;

        return dateTime.Value.EnsureDateTimeKindUtc();
    }

    public static string ToDisplayDate(this DateTime? date)
    {
        if (!date.HasValue)
            return null;
        return date.Value.ToDisplayDate();
    }

    public static string ToDisplayDate(this DateTime date)
    {
        var now = DateTime.Today;
        // Compares the full value with today's midnight. Today at 15:00 is later, so it takes
        // OtherFormat, and only a value at exactly midnight matches Today or Yesterday.
        if (date > now)
            return date.ToString(AppResources.Date_OtherFormat);

        if (date == now)
            return AppResources.Date_Today;

        var yesterday = now.AddDays(-1);
        if (date == yesterday)
            return AppResources.Date_Yesterday;

        var lastWeek = now.AddDays(-7);
        // A date six days back gets ThisWeekFormat; exactly seven days back at midnight falls
        // through to the year check.
        if (date > lastWeek)
            return date.ToString(AppResources.Date_ThisWeekFormat);

        if (now.Year == date.Year)
            return date.ToString(AppResources.Date_ThisYearFormat);

        return date.ToString(AppResources.Date_OtherFormat);

    }

    public static string ToDisplayDateTime(this DateTime? date)
    {
        if (!date.HasValue)
            return null;
        return date.Value.ToDisplayDateTime();
    }

    public static string ToDisplayDateTime(this DateTime date)
    {
        return date.ToString("MMM dd, yyyy 'at' HH:mm");
    }

    public static string ToShortDayAndTime(this DateTime date)
    {
        var now = DateTime.Today;
        // Compares only the date part, so any time today prints as HH:mm.
        if (date.Date == now)
            return date.ToString("HH:mm");

        var lastWeek = now.AddDays(-7);
        if (date > lastWeek)
            return date.ToString("HH:mm ddd");

        return date.ToString("d/M/yy");
    }

    public static string ToShortDateTime(this DateTime? date)
    {
        if (!date.HasValue)
            return null;

        return date.Value.ToShortDateTime();
    }

    public static string ToShortDateTime(this DateTime date)
    {
        return date.ToString("dd MMM yy");
    }

    public static string? ToDaysAgoFormat(this DateTime? date)
    {
        if (!date.HasValue)
            return null;

        return ToDaysAgoFormat(date.Value);
    }
}
