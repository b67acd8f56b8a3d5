using System.Collections.Generic;

namespace Obberio.Domain.Queries
{
    /// <summary>
    /// Matches each (market id, market name) pair to the broker's market, telling whether one was
    /// found.
    /// </summary>
    public interface IMarketMatchesQuery
    {
        IEnumerable<(string interestedMarketId, string externalMarketId, bool isSupported)> Get(IEnumerable<(string externalId, string externalIdToMatch)> items);
    }
}
