/*
 * Builds one page of a copier's activity by joining its open signals with the closed ones from the
 * 28 days before a continuation time. The page is cached per profile and copier for five days.
 */
using System.Reactive.Linq;
using Akavache;
using Obberio.Infrastructure;
using Obberio.UI.Models;

namespace Obberio.UI.Queries;

public class CopierActivityQuery
{
    private readonly IObjectBlobCache _cache;
    private readonly OpenCopierSignalsQuery _openCopierSignalsQuery;
    private readonly ClosedCopierSignalsQuery _closedCopierSignalsQuery;
    private readonly IUserSettings _userSettings;
    private const int CacheExpiryDays = 5;

    public CopierActivityQuery(IObjectBlobCache cache, OpenCopierSignalsQuery openCopierSignalsQuery,
        ClosedCopierSignalsQuery closedCopierSignalsQuery, IUserSettings userSettings)
    {
        _cache = cache;
        _openCopierSignalsQuery = openCopierSignalsQuery;
        _closedCopierSignalsQuery = closedCopierSignalsQuery;
        _userSettings = userSettings;
    }

    public IObservable<IEnumerable<SignalModel>?> Get(int copierId, DateTime? continuationToken = default)
    {
        var isFirstPage = continuationToken == null;
        // For the first page the token is the current time, so the closed-signal window and its
        // inner cache keys move with every call, while the page's own key has no before parameter.
        continuationToken ??= DateTime.UtcNow;
        
        var profileId = _userSettings.GetProfileId();
            
        var uri = $"api/profiles/{profileId}/copiers/{copierId}/activity";
        if (!isFirstPage)
            uri += $"?before={continuationToken.Value.Ticks}";

        // GetAndFetchLatest can emit twice, first the cached value and then the fresh one. Each
        // later page has its own cache key, based on its token.
        return _cache.GetAndFetchLatest(uri,
            () => _openCopierSignalsQuery.Get(copierId)
                .CombineLatest(_closedCopierSignalsQuery.Get(copierId, 
                    continuationToken.Value.AddDays(-28), 
                    continuationToken.Value), (open, closed) => open.Concat(closed)), 
            absoluteExpiration: new DateTimeOffset(DateTime.UtcNow.AddDays(CacheExpiryDays))
        );
    }
}
