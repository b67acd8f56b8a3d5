/*
 * Returns the cached list of strategies a copier follows, stored under api/copiers/{id}/follows.
 * The fetch step produces a new empty list instead of calling a server.
 */
using Akavache;
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Queries;

public class StrategiesCopierFollowsQuery
{
    private readonly IObjectBlobCache cache;

    public StrategiesCopierFollowsQuery(IObjectBlobCache cache)
    {
        this.cache = cache;
    }

    public IObservable<IEnumerable<StrategyModel>> GetFollowing(int copierId)
    {
        var url = $"api/copiers/{copierId}/follows";

        return cache.GetAndFetchLatest(url, () => Task.FromResult(new List<StrategyModel>()));
    }
}
