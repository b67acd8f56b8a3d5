/*
 * Resolves a username to a user ID through the API, caching the answer in Akavache under the
 * request URL.
 */
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain.Rpc;
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace Obberio.UI.Core.Queries
{
    public class UserIdQuery : IUserIdQuery
    {
        private readonly IObjectBlobCache _cache;
        private readonly IObberioHttpClientFactory _httpClientFactory;

        public UserIdQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory)
        {
            _cache = cache;
            _httpClientFactory = httpClientFactory;
        }

        public IObservable<string> GetByUsername(string username)
        {
            var url = $"api/account/id?username={username}";
            // GetOrFetchObject returns a cached ID when one exists and fetches only when it is
            // missing. Unlike the GetAndFetchLatest calls elsewhere, it never refreshes a cached
            // ID.
            return _cache.GetOrFetchObject(url, () => GetRemote(url));
        }

        private async Task<string> GetRemote(string url)
        {
            using (var message = await _httpClientFactory.Create().GetAsync(url).ConfigureAwait(false))
            {
                message.EnsureSuccessStatusCode();
                var offerContent = await message.Content.ReadAsStringAsync().ConfigureAwait(false);
                // The body is a JSON string literal, so it is parsed as a string to get the bare
                // ID.
                return JsonConvert.DeserializeObject<string>(offerContent);
            }
        }
    }
}
