/*
 * Request rejection codes grouped by thousands: 2001 for login, 5001 and 5002 for stops, 6001 and
 * 6002 for limits, 17001 for edits.
 */
namespace Obberio.Domain.Enums
{
    public enum EnuReqRejectCode
    {
        Null = -2147483648,
        Other = 1001,
        LoginFailed = 2001,
        StopLevelExceedMarketPrice = 5001,
        StopIsTooCloseToMarketPrice = 5002,
        LimitLevelExceedMarketPrice = 6001,
        LimitIsTooCloseToMarketPrice = 6002,
        EditingRecordNotFound = 17001,
        Unknown = 2147483646,
        Last = 2147483647
    }
}
