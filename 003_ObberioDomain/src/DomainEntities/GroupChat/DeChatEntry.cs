/*
 * Links one chat item to the set of group ids it belongs to.
 */
using System.Collections.Generic;
using Obberio.Domain.DomainEntities.GroupChat.Bases;
using Obberio.Domain.DomainEntities.GroupChat.Interfaces;

namespace Obberio.Domain.DomainEntities.GroupChat
{
	public class DeChatEntry
	{
		public HashSet<string> GroupIds { get; set; }
		public IChatItem ChatItem { get; set; }

		/// <summary>
		/// Stores the given set by reference without copying it, so later changes to that set show
		/// here.
		/// </summary>
		public DeChatEntry(HashSet<string> groupIds, IChatItem chatItem)
		{
			GroupIds = groupIds;
			ChatItem = chatItem;
		}
	}
}
