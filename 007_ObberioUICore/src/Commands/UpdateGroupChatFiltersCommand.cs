/*
 * Saves a group's chat filters in the local Akavache object cache under a key built from the group
 * id; no server call is made.
 */
using System.Threading.Tasks;
using System.Reactive.Threading.Tasks;
using Akavache;
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities.GroupChat;

namespace Obberio.UI.Core.Commands
{
    public class UpdateGroupChatFiltersCommand : IUpdateGroupChatFilters
    {
        private readonly IObjectBlobCache cache;
        public UpdateGroupChatFiltersCommand(IObjectBlobCache cache)
        {
            this.cache = cache;
        }

        public async Task Execute(GroupFilters filters, string groupId)
        {
            // ToTask turns the cache's observable into a task that completes once the insert has
            // finished.
            await cache.InsertObject($"/groups/{groupId}/filters",filters).ToTask();
        }
    }
}
