/*
 * Loads badge lists for a strategy or a copier through the local cache. Each public method builds
 * a relative API path, uses it as the cache key, and passes GetRemoteBadgeItems to
 * GetAndFetchLatest as the fetch step. Subscribers can therefore get the cached list first and
 * then the freshly downloaded one.
 */
using System.Text.Json;
using Akavache;
using Obberio.Infrastructure.Services;
using Obberio.UI.Models;

namespace Obberio.UI.Queries;

public class BadgesQuery
{
    private readonly ICopyTradeHttpClientFactory httpClientFactory;
    private readonly IObjectBlobCache cache;

    public BadgesQuery(ICopyTradeHttpClientFactory httpClientFactory, IObjectBlobCache cache)
    {
        this.httpClientFactory = httpClientFactory;
        this.cache = cache;
    }

    public IObservable<IEnumerable<BadgeModel>> GetByStrategyId(int strategyId)
    {
        string uri = $"api/strategies/{strategyId}/badges";

        // The path doubles as the cache key, so strategy 5 and copier 5 stay separate as
        // api/strategies/5/badges and api/copiers/5/badges.
        return cache.GetAndFetchLatest(uri, async () =>
        {
            return await GetRemoteBadgeItems(uri);
        });
    }

    public IObservable<IEnumerable<BadgeModel>> GetByCopierId(int copierId)
    {
        string uri = $"api/copiers/{copierId}/badges";

        return cache.GetAndFetchLatest(uri, async () =>
        {
            return await GetRemoteBadgeItems(uri);
        });
    }

    private async Task<IEnumerable<BadgeModel>> GetRemoteBadgeItems(string uri)
    {
        using var response = await httpClientFactory.Create().GetAsync(uri).ConfigureAwait(false);
        // A non-success status throws here before the body is read, which ends the fetch with an
        // error.
        response.EnsureSuccessStatusCode();

        var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
        return JsonSerializer.Deserialize<IEnumerable<BadgeModel>>(content);
    }
}
