/*
 * Data holders for a group view. They pair a group record with its admin and member contacts and a
 * summary of the last message and the unread count.
 */
using System;
using System.Collections.Generic;
using Obberio.Domain.DomainEntities.GroupChat;

namespace Obberio.UI.Core.Commands
{
    public class GroupDetails
	{
		public Groups Group { get; set; }
		public IEnumerable<ChatContact> Admins { get; set; }
		public IEnumerable<ChatContact> Members { get; set; }

		public GroupMessageSummary Summary { get; set; }
	}

	public class GroupMessageSummary
	{
		public string LastMessageText { get; set; }
		public DateTime? LastMessageTimestamp { get; set; }
		public string DisplayedToId { get; set; }
		public int UnreadMessagesCount { get; set; }
    }
}
