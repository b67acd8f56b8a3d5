/*
 * Direction of a chat message; Null, Unknown and Last use int's extreme values.
 */
namespace Obberio.Domain.Enums
{
    public enum EnuChatMsgNature
    {
        Null = -2147483648,
        Incoming = 1,
        Outgoing = 2,
        Loading = 3,
        Unknown = 2147483646,
        Last = 2147483647,
    }
}
