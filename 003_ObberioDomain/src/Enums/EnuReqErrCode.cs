/*
 * Request error codes in steps of 10000, from OtherReason (10000) to ServiceUnavailable (30000).
 */
namespace Obberio.Domain.Enums
{
    public enum EnuReqErrCode
    {
        Null = -2147483648,
            OtherReason = 10000,
            SessionExpiried = 20000,
            ServiceUnavailable = 30000,
            Unknown = 2147483646,
            Last = 2147483647
    }
}
