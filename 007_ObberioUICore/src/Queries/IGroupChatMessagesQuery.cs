/*
 * Declares a group's chat history as an observable, paged from a timestamp in a ScrollDirection,
 * with pageSize setting the size of each page.
 */
using System;
using System.Collections.Generic;
using Obberio.Domain.DomainEntities.GroupChat.Interfaces;
using Obberio.Domain.Enums;

namespace Obberio.UI.Core.Queries
{
    public interface IGroupChatMessagesQuery
    {
        IObservable<IEnumerable<IChatItem>> GetByGroupId(string groupId, DateTime fromTimestamp, ScrollDirection direction, int pageSize);
    }
}
