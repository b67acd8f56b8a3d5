using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities.GroupChat.Interfaces;
using Obberio.Domain.Enums;

namespace Obberio.Repository.SqliteDb.Repositories
{
    public interface IChatMsgRepository
    {
        /// <summary>
        /// A page of a group's stored messages, newest first: older than fromTimestamp when
        /// scrolling down the chat, newer otherwise.
        /// </summary>
        Task<IEnumerable<IChatItem>> GetChatEntries(string groupId, DateTime fromTimestamp, ScrollDirection direction, int pageSize);
    }
}
