/*
 * Declares two async sync overloads: one takes a list of DeChatEntry records, and the other
 * applies one IChatItem across several group ids.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.Domain.DomainEntities.GroupChat.Interfaces;

namespace Obberio.UI.Core.Commands
{
    public interface ISyncGroupMessagesCommand
    {
        Task Execute(List<DeChatEntry> entriesList);
        Task Execute(string[] groupIds, IChatItem chatItem);
    }
}
