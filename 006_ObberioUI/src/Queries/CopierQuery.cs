/*
 * Provides a copier as an Akavache observable that first emits any cached copy and then the latest
 * one fetched from the copy-trade API, stored under the request path. GetRemote maps the API's
 * response shape onto CopierModel, renaming the strategy count to SignalsCount.
 */
using System.Net.Http.Json;
using Akavache;
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure.Services;

namespace Obberio.UI.Queries
{
    public class CopierQuery
    {
        private readonly IObjectBlobCache _cache;
        private readonly ICopyTradeHttpClientFactory _copyTradeHttpClientFactory;

        public CopierQuery(IObjectBlobCache cache, ICopyTradeHttpClientFactory copyTradeHttpClientFactory)
        {
            _cache = cache;
            _copyTradeHttpClientFactory = copyTradeHttpClientFactory;
        }

        public IObservable<CopierModel> Get(int copierId)
        {
            // The relative URI is also the cache key; for example, copier 7 uses "/api/copiers/7".
            var uri = $"/api/copiers/{copierId}";
            return _cache.GetAndFetchLatest(uri, () => GetRemote(uri));
        }

        private async Task<CopierModel> GetRemote(string uri)
        {
            // A non-success status makes GetFromJsonAsync throw HttpRequestException, and a JSON
            // null body leaves response null, so the mapping below throws.
            var response = await _copyTradeHttpClientFactory.Create().GetFromJsonAsync<ResponseDto>(uri).ConfigureAwait(false);
            return new()
            {
                Id = response.Id,
                ImageUploaded = response.ImageUploaded,
                SignalsCount = response.NumStrategies,
                Name = response.Name
            };
        }

        /// <summary>
        /// Wire shape of the copier endpoint; only these properties are bound from the JSON.
        /// </summary>
        private class ResponseDto
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public int NumStrategies { get; set; }
            public DateTime? ImageUploaded { get; set; }
        }

        public class UserDto
        {
            public string Id { get; set; }
            public string Name { get; set; }
            public DateTime? ImageUploaded { get; set; }
        }
    }
}
