using System.Net.Http.Json;
using Akavache;
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure.Services;

namespace Obberio.UI.Queries;

/// <summary>
/// IStatsQuery had no implementation (written from its callers): a strategy's or copier's stats from
/// api/strategies/{id}/stats or api/copiers/{id}/stats, the cached copy first, then the fetched one.
/// </summary>
public class StatsQuery : IStatsQuery
{
    private readonly IObjectBlobCache cache;
    private readonly ICopyTradeHttpClientFactory copyTradeHttpClientFactory;

    public StatsQuery(IObjectBlobCache cache, ICopyTradeHttpClientFactory copyTradeHttpClientFactory)
    {
        this.cache = cache;
        this.copyTradeHttpClientFactory = copyTradeHttpClientFactory;
    }

    public IObservable<StatsModel> GetByStrategyId(int strategyId) => Get($"/api/strategies/{strategyId}/stats");

    public IObservable<StatsModel> GetByCopierId(int copierId) => Get($"/api/copiers/{copierId}/stats");

    private IObservable<StatsModel> Get(string uri) =>
        cache.GetAndFetchLatest(uri, () => copyTradeHttpClientFactory.Create().GetFromJsonAsync<StatsModel>(uri));
}
