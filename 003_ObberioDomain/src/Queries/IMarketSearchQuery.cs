/*
 * Searches markets by a text term asynchronously; the token lets a caller abandon a search that is
 * in progress.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;

namespace Obberio.Domain.Queries
{
    public interface IMarketSearchQuery
    {
        Task<IEnumerable<MarketSearchResultModel>> Get(string term, CancellationToken cancellationToken);
    }
}
