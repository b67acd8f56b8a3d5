/*
 * Returns the cached follower list for a strategy, stored under api/strategies/{id}/followers. The
 * fetch step yields a new empty list instead of contacting a server, so subscribers may see an
 * empty list after the cached one.
 */
using System.Text.Json;
using Akavache;
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Queries;

public class CopiersFollowingStrategyQuery
{
    private readonly IObjectBlobCache cache;

    public CopiersFollowingStrategyQuery(IObjectBlobCache cache)
    {
        this.cache = cache;
    }

    public IObservable<IEnumerable<CopierModel>> GetFollowers(int strategyId)
    {
        var url = $"api/strategies/{strategyId}/followers";

        return cache.GetAndFetchLatest(url, () => Task.FromResult(new List<CopierModel>()));
    }
}
