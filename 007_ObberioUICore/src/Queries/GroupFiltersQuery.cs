/*
 * Reads a group's saved filters from the object cache; when the read throws, for instance because
 * nothing is stored under the key yet, a new default GroupFilters is returned instead of null.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.Domain.Queries;

namespace Obberio.UI.Core.Queries
{
    public class GroupFiltersQuery : IGroupFiltersQuery
    {
        readonly IObjectBlobCache cache;

        public GroupFiltersQuery(IObjectBlobCache cache)
        {
            this.cache = cache;
        }

        public async Task<GroupFilters> GetByGroupId(string groupId)
        {
            try
            {
                return await cache.GetObject<GroupFilters>($"/groups/{groupId}/filters");
            }
            catch (Exception)
            {
                return new GroupFilters();
            }
        }
    }
}
