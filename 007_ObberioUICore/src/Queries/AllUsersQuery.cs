/*
 * Loads the full user list from the api/users endpoint, emitting Akavache's cached copy first and
 * then the freshly fetched list, which the cache stores under the same URL key.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain.Rpc;

namespace Obberio.UI.Core.Queries
{
    public class AllUsersQuery : IAllUsersQuery
    {
        private readonly IObjectBlobCache _cache;
        private readonly IObberioHttpClientFactory _httpClientFactory;

        public AllUsersQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory)
        {
            _cache = cache;
            _httpClientFactory = httpClientFactory;
        }

        public IObservable<IEnumerable<User>> GetUsers()
        {
            var url = "api/users";
            return _cache.GetAndFetchLatest(url, () => GetRemoteUsers(url));
        }

        private async Task<IEnumerable<User>> GetRemoteUsers(string url)
        {
            var response = await _httpClientFactory.Create().GetAsync(url).ConfigureAwait(false);
            using (response)
            {
                // A non-success status throws before deserialization and surfaces as an error on
                // the observable; the response is disposed once the body has been read.
                response.EnsureSuccessStatusCode();

                var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                return JsonConvert.DeserializeObject<List<User>>(content, Serializer.Settings);
            }
        }
    }
}
