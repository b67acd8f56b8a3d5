/*
 * Delivery state of a chat message. SendingInProgress equals Sending (4), FailedToSend equals
 * Error (3) and Imported equals Sent (5).
 */
namespace Obberio.Domain.Enums
{
    public enum EnuChatMsgReadStatus
    {
        Null = -2147483648,
        All = 1,
        None = 2,
        Error = 3,
        Sending = 4,
        Sent = 5,
        SendingInProgress = Sending,
        FailedToSend = Error,
        Imported = Sent,
        Unknown = 2147483646,
        Last = 2147483647
    }
}
