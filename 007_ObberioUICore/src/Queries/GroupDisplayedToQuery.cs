/*
 * Reads the cached string for a group from the blob cache, returning null when the read fails for
 * any reason, such as the key not being stored.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;

namespace Obberio.UI.Core.Queries
{
    public class GroupDisplayedToQuery : IGroupDisplayedToQuery
    {
        readonly IBlobCache cache;

        public GroupDisplayedToQuery(IBlobCache cache)
        {
            this.cache = cache;
        }

        public async Task<string> GetByGroupId(string groupId)
        {
            try
            {
                return await cache.GetObject<string>($"/api/group/{groupId}/displayed");
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
