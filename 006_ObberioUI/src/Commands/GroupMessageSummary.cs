/*
 * A group's message state: last message text and time, plus an unread count.
 */
namespace Obberio.UI.Commands;

public class GroupMessageSummary
{
    public string LastMessageText { get; set; }
    public DateTime? LastMessageTimestamp { get; set; }
    public string DisplayedToId { get; set; }
    public int UnreadMessagesCount { get; set; }
}
