/*
 * Provides a group's statistics through GetAndFetchLatest on the object cache: any cached
 * GroupStatsModel is emitted first, then the model fetched from the stats endpoint, which replaces
 * it in the cache.
 */
using System;
using System.Net.Http;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Models;
using Obberio.UI.Models;

namespace Obberio.UI.Core.Queries
{
    public class GroupStatsQuery : IGroupStatsQuery
    {
        private readonly IObberioHttpClientFactory httpClientFactory;
        private readonly IObjectBlobCache cache;

        public GroupStatsQuery(IObberioHttpClientFactory httpClientFactory, IObjectBlobCache cache)
        {
            this.httpClientFactory = httpClientFactory;
            this.cache = cache;
        }

        public IObservable<GroupStatsModel> GetByGroupId(string groupId)
        {
            // The relative URL doubles as the cache key, giving each group its own cached
            // statistics.
            var url = $"api/groups/{groupId}/stats";
            return cache.GetAndFetchLatest(url, () => GetGroupStats(url));
        }

        private async Task<GroupStatsModel> GetGroupStats(string url)
        {
            using (var response = await httpClientFactory
                .Create()
                .GetAsync(url)
                .ConfigureAwait(false))
            {
                // A failure status throws before deserialization, so the result never comes from
                // an error body.
                response.EnsureSuccessStatusCode();

                var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                return JsonConvert.DeserializeObject<GroupStatsModel>(content, Serializer.Settings);
            }
        }
    }
}
