/*
 * Outcome of a request: Accepted is 1 and Rejected is 2.
 */
namespace Obberio.Domain.Enums
{
    public enum EnuReqStatus
    {
        Null = -2147483648,
            Accepted = 1,
            Rejected,
            Unknown = 2147483646,
            Last = 2147483647
    }
}
