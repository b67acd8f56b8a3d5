/*
 * Retrieves the auto-copy record linking a user to a signal provider, keyed in the Akavache cache
 * by its relative URL, so a cached value is emitted before the fresh server result.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Queries
{
    public class AutoCopyQuery : IAutoCopyQuery
    {
        private readonly IObberioHttpClientFactory httpClientFactory;
        private readonly IObjectBlobCache cache;

        public AutoCopyQuery(IObberioHttpClientFactory httpClientFactory, IObjectBlobCache cache)
        {
            this.httpClientFactory = httpClientFactory;
            this.cache = cache;
        }       

        public IObservable<AutoCopyModel> Get(string userId, string signalProviderUserId)
        {
            var uri = $"api/users/{userId}/signalProviders/{signalProviderUserId}";

            // With its single string argument, the lambda's call resolves to the private fetching
            // overload rather than recursing into this method.
            return cache.GetAndFetchLatest(uri, async () => await Get(uri));
        }       

        private async Task<AutoCopyModel> Get(string uri)
        {
            using (var response = await httpClientFactory.Create().GetAsync(uri).ConfigureAwait(false))
            {
                // A 404 means no such record exists and yields null instead of an error, so
                // subscribers can receive null; other non-success statuses throw below.
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    return null;
                }

                response.EnsureSuccessStatusCode();

                return JsonConvert.DeserializeObject<AutoCopyModel>(await response.Content.ReadAsStringAsync().ConfigureAwait(false)); 
            }
        }
    }
}
