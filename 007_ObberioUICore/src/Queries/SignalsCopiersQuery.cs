/*
 * Serves two user lists, the signal providers and the copiers, each cached under its relative API
 * path. Get returns Akavache's GetAndFetchLatest observable, which yields the cached list when
 * there is one and then the list GetRemoteUsers fetches, storing that result under the same key.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Queries
{
    /// <summary>
    /// The signal providers a user auto-copies, and the users who auto-copy that user (the
    /// profile's signals and copiers lists), cached per list and refreshed from the server.
    /// </summary>
    public class SignalsCopiersQuery : ISignalsCopiersQuery
    {
        private readonly IObjectBlobCache cache;
        private readonly IObberioHttpClientFactory httpClientFactory;

        public SignalsCopiersQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory)
        {
            this.cache = cache;
            this.httpClientFactory = httpClientFactory;
        }

        public IObservable<IEnumerable<User>> GetSignals(string userId) => Get($"api/users/{userId}/signalProviders");

        public IObservable<IEnumerable<User>> GetCopiers(string userId) => Get($"api/users/{userId}/signalCopiers");

        /// <summary>
        /// The URL is also the cache key, so each user id and each list gets its own entry, such as
        /// "api/users/42/signalCopiers".
        /// </summary>
        private IObservable<IEnumerable<User>> Get(string url) =>
            cache.GetAndFetchLatest<IEnumerable<User>>(url, async () => await GetRemoteUsers(url));

        private async Task<IEnumerable<User>> GetRemoteUsers(string url)
        {
            using var response = await httpClientFactory.Create().GetAsync(url).ConfigureAwait(false);
            // A non-success status throws here, so an error body is never parsed or cached.
            response.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<List<User>>(await response.Content.ReadAsStringAsync().ConfigureAwait(false), Serializer.Settings);
        }
    }
}
