/*
 * Reads the groups a user belongs to from the v2 API and caches them in Akavache under the request
 * URL.
 */
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Models;
using Obberio.UI.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Obberio.UI.Core.Queries
{
    public class UserGroupsQuery : IUserGroupsQuery
    {
        private readonly IObberioHttpClientFactory httpClientFactory;
        private readonly IObjectBlobCache cache;

        public UserGroupsQuery(IObberioHttpClientFactory httpClientFactory, IObjectBlobCache cache)
        {
            this.httpClientFactory = httpClientFactory;
            this.cache = cache;
        }

        public IObservable<IEnumerable<GroupItemModel>> Get(string userId)
        {
            var url = $"api/v2/users/{userId}/groups";
            // May emit twice: first any cached groups, then the freshly fetched ones, which
            // replace the cached entry.
            return cache.GetAndFetchLatest(url, async () => await GetRemoteUserGroups(url).ConfigureAwait(false));
        }

        private async Task<IEnumerable<GroupItemModel>> GetRemoteUserGroups(string url)
        {
            using (var response = await httpClientFactory.Create().GetAsync(url).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                var offerContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                // The JSON array is parsed with Serializer.Settings, so its DateTime values come
                // back as UTC.
                return JsonConvert.DeserializeObject<GroupItemModel[]>(offerContent, Serializer.Settings);
            }
        }
    }
}
