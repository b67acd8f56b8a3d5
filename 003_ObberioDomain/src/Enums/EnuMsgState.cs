/*
 * Send progress of a message, spaced in steps of 1000, with Resending at 1500.
 */
namespace Obberio.Domain.Enums
{
    public enum EnuMsgState
    {
        Null = -2147483648,
        Sending = 1000,
        Resending = 1500,
        Sent = 2000,
        Filled = 3000,
        UnableToSendToServer = 4000,
        Unknown = 2147483646,
        Last = 2147483647,
    }
}
