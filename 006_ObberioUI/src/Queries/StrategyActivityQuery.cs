/*
 * Builds a strategy's activity feed by joining its open signals with closed signals from a 28-day
 * window ending at the continuation token, or at the current UTC time. The first page and each
 * later page get separate cache keys, and entries expire after five days. Each combined emission
 * places open signals before closed ones.
 */
using System.Reactive.Linq;
using Akavache;
using Obberio.Infrastructure;
using Obberio.UI.Models;
using Obberio.UI.Queries;

// ReSharper disable PossibleMultipleEnumeration

namespace Obberio.UI.Queries;

public class StrategyActivityQuery(
    IObjectBlobCache cache,
    OpenStrategySignalsQuery openStrategySignalsQuery,
    ClosedStrategySignalsQuery closedStrategySignalsQuery,
    IUserSettings userSettings
)
{
    private const int CacheExpiryDays = 5;

    public IObservable<IEnumerable<SignalModel>> Get(int strategyId, DateTime? continuationToken = null)
    {
        var cacheKey = continuationToken is null
            ? $"api/profiles/{userSettings.GetProfileId()}/strategies/{strategyId}/activity"
            : $"api/profiles/{userSettings.GetProfileId()}/strategies/{strategyId}/activity/{continuationToken.Value:O}";

        // This is set after the key is built, so the first page's key does not include the current
        // time.
        continuationToken ??= DateTime.UtcNow;

        return cache.GetAndFetchLatest(
            cacheKey,
            () =>
                openStrategySignalsQuery.Get(strategyId).CombineLatest(
                    closedStrategySignalsQuery.Get(strategyId, continuationToken.Value.AddDays(-28),
                        continuationToken.Value),
                    (open, closed) => open.Concat(closed)),
            absoluteExpiration: new DateTimeOffset(DateTime.UtcNow.AddDays(CacheExpiryDays)));
    }
}
