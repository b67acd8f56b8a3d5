/*
 * Fetches a user's account return history from the HTTP API by user id or by user name, through
 * Akavache's GetAndFetchLatest. Each public method builds a relative URL that doubles as the cache
 * key and passes the shared GetRemoteStats fetcher to the cache.
 */
using Obberio.Domain;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain.Rpc;

namespace Obberio.UI.Core.Queries
{
    public class AccountReturnHistoryQuery : IAccountReturnHistoryQuery
    {
        private readonly IObjectBlobCache cache;
        private readonly IObberioHttpClientFactory httpClientFactory;

        public AccountReturnHistoryQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory)
        {
            this.cache = cache;
            this.httpClientFactory = httpClientFactory;
        }

        public IObservable<IEnumerable<AccountReturnHistoryModel>> GetByUserId(string userId)
        {
            var url = $"api/users/{userId}/profile/stats/history";

            // The observable can emit twice: first any cached list, then the fetched one, which
            // also replaces the cache entry under this URL.
            return cache.GetAndFetchLatest(url, () => GetRemoteStats(url));
        }

        public IObservable<IEnumerable<AccountReturnHistoryModel>> GetByUserName(string userName)
        {
            var url = $"api/users/stats/history?&username={userName}";

            return cache.GetAndFetchLatest(url, () => GetRemoteStats(url));
        }

        private async Task<IEnumerable<AccountReturnHistoryModel>> GetRemoteStats(string url)
        {
            var responseMessage = await httpClientFactory.Create().GetAsync(url).ConfigureAwait(false);

            using (responseMessage)
            {
                // A non-success status throws HttpRequestException here, which reaches subscribers
                // as an observable error; the using block disposes the response after the body is
                // read.
                responseMessage.EnsureSuccessStatusCode();

                var response = await responseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);

                return JsonConvert.DeserializeObject<AccountReturnHistoryModel[]>(response, Serializer.Settings);
            }
        }
    }
}
