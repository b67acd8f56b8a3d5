/*
 * Provides a group through the object cache's GetAndFetchLatest, emitting any cached Group before
 * the one fetched from the server, which is then stored.
 */
using System;
using System.Net.Http;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.Domain.Rpc;

namespace Obberio.UI.Core.Queries
{
    public class GroupQuery : IGroupQuery
    {
        private readonly IObberioHttpClientFactory _httpClientFactory;
        private readonly IObjectBlobCache _cache;

        public GroupQuery(IObberioHttpClientFactory httpClientFactory, IObjectBlobCache cache)
        {
            _httpClientFactory = httpClientFactory;
            _cache = cache;
        }

        public IObservable<Group> GetByGroupId(string groupId)
        {
            // The cache key group/{groupId} differs from the request path /api/groups/{groupId},
            // so changing one does not affect the other.
            return _cache.GetAndFetchLatest($"group/{groupId}", () => GetGroupFromServer(groupId));
        }

        /// <summary>
        /// Only forwards the remote result; the cache write is done by GetAndFetchLatest.
        /// </summary>
        private async Task<Group> GetGroupFromServer(string groupId)
        {
            var remote = await GetRemoteGroup(groupId).ConfigureAwait(false);

            return remote;
        }

        private async Task<Group> GetRemoteGroup(string groupId)
        {
            using (var response = await _httpClientFactory
                .Create()
                .GetAsync($"/api/groups/{groupId}")
                .ConfigureAwait(false))
            {
                // Any non-success status throws, so no Group is deserialized from a failed
                // request.
                response.EnsureSuccessStatusCode();

                var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                return JsonConvert.DeserializeObject<Group>(content, Serializer.Settings);
            }
        }
    }
}
