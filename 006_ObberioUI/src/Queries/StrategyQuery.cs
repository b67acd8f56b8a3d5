/*
 * Provides a strategy as an Akavache observable that emits any cached StrategyModel and then one
 * fetched from the copy-trade API, cached under the request path. The fetch reads a private
 * response shape and maps it. It renames the copier count and the enabled flag and copies the fee,
 * risk profile, simulation flag and image time.
 */
using System.Net.Http.Json;
using Akavache;
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure.Services;

namespace Obberio.UI.Queries
{
    public class StrategyQuery
    {
        private readonly IObjectBlobCache _cache;
        private readonly ICopyTradeHttpClientFactory _copyTradeHttpClientFactory;

        public StrategyQuery(IObjectBlobCache cache, ICopyTradeHttpClientFactory copyTradeHttpClientFactory)
        {
            _cache = cache;
            _copyTradeHttpClientFactory = copyTradeHttpClientFactory;
        }

        public IObservable<StrategyModel> Get(int strategyId)
        {
            // Example: strategy 12 is cached under "/api/strategies/12", a key that cannot collide
            // with copier paths.
            var uri = $"/api/strategies/{strategyId}";
            return _cache.GetAndFetchLatest(uri, () => GetRemoteProfileByStrategyId(uri));
        }

        private async Task<StrategyModel> GetRemoteProfileByStrategyId(string uri)
        {
            // A non-success status throws HttpRequestException, and a JSON null body leaves
            // response null, so the mapping below throws.
            var response = await _copyTradeHttpClientFactory.Create().GetFromJsonAsync<ResponseDto>(uri).ConfigureAwait(false);
            return new()
            {
                Id = response.Id,
                Name = response.Name,
                CopiersCount = response.NumCopiers,
                Fee = response.Fee,
                IsCopyEnabled = response.IsEnabled,
                IsSimulated = response.IsSimulated,
                RiskProfile = response.RiskProfile,
                ImageUploaded = response.ImageUploaded
            };
        }

        private class ResponseDto
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public int NumCopiers { get; set; }
            public decimal? Fee { get; set; }
            /// <summary>
            /// Bound from JSON but not copied into StrategyModel by the mapping above.
            /// </summary>
            public bool IsHidden { get; set; }
            public RiskProfile RiskProfile { get; set; }
            public bool IsEnabled { get; set; }
            public bool IsSimulated { get; set; }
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
