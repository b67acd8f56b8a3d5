/*
 * Fetches the current user's copier through the object cache, keyed by a path built from the user
 * id that ISettingsService reports at call time. GetAndFetchLatest can emit a cached copier and
 * then the fetched one, and a 404 from the API yields null instead of an error.
 */
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Queries
{
    public class CopierQuery : ICopierQuery
    {
        private readonly IObjectBlobCache cache;
        private readonly IObberioHttpClientFactory httpClientFactory;
        private readonly ISettingsService settingsService;

        public CopierQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory, ISettingsService settingsService)
        {
            this.cache = cache;
            this.httpClientFactory = httpClientFactory;
            this.settingsService = settingsService;
        }

        public System.IObservable<CopierModel> Get()
        {
            // The id is read on every call, so a change of user changes both the request path and
            // the cache key.
            var userId = this.settingsService.GetCurrentUserId();
            var uri = $"/api/users/{userId}/copier";
            return cache.GetAndFetchLatest(uri, async () => { return await this.GetRemote(uri); });
        }

        private async Task<CopierModel> GetRemote(string uri)
        {
            using var response = await httpClientFactory.Create().GetAsync(uri);
            // A missing copier is an expected outcome: it is checked before
            // EnsureSuccessStatusCode, so it returns null rather than throwing.
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                return null;
            }

            response.EnsureSuccessStatusCode();

            return JsonConvert.DeserializeObject<CopierModel>(await response.Content.ReadAsStringAsync(), Serializer.Settings);
        }
    }
}
