/*
 * Chart bar sizes whose values are their length in minutes, so OneDay is 60 * 24 = 1440. The other
 * names are aliases in several spellings, so Enum.Parse accepts forms such as H1, m5 or
 * _60_MINUTES.
 */
namespace Obberio.Domain.Enums
{
    public enum Interval
    {
        #pragma warning disable SA1025 // Code must not contain multiple whitespace in a row        
        OneMin = 1,
        FiveMin = 5,
        OneHour = 60,
        OneDay = 60 * 24,
        OneMinute = OneMin,
        FiveMinute = FiveMin,
        Minute = OneMin,
        FiveMinutes = FiveMin,
        Hour = OneHour,
        Day = OneDay,
        M1 = OneMin,
        M5 = FiveMin,
        H1 = OneHour,
        D1 = OneDay,
        _1_MINUTE = OneMin,
        _5_MINUTES = FiveMin,
        _60_MINUTES = OneHour,
        _1_DAY = OneDay,
        m1 = OneMin,
        m5 = FiveMin,
        h1 = OneHour,
        #pragma warning restore SA1025 // Code must not contain multiple whitespace in a row        
    }
}
