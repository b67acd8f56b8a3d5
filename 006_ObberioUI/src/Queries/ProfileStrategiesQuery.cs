/*
 * Reads the current profile's strategies, either the full list or a single strategy by id, from
 * the copy-trade service via the cache. Each URI doubles as its cache key. A non-success status
 * makes GetFromJsonAsync throw, which fails the observable.
 */
using System.Net.Http.Json;
using Akavache;
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Services;

namespace Obberio.UI.Queries;

public class ProfileStrategiesQuery(IObjectBlobCache cache, ICopyTradeHttpClientFactory copyTradeHttpClientFactory, IUserSettings userSettings)
{
    public IObservable<IReadOnlyList<ProfileStrategyModel>> Get()
    {
        var uri = $"/api/profiles/{userSettings.GetProfileId()}/strategies";

        return cache.GetAndFetchLatest(uri, () => copyTradeHttpClientFactory.Create().GetFromJsonAsync<ProfileStrategyModel[]>(uri)!);
    }

    public IObservable<ProfileStrategyModel?> Get(int strategyId)
    {
        var uri = $"/api/profiles/{userSettings.GetProfileId()}/strategies/{strategyId}";

        return cache.GetAndFetchLatest(uri, () => copyTradeHttpClientFactory.Create().GetFromJsonAsync<ProfileStrategyModel>(uri)!);
    }
}
