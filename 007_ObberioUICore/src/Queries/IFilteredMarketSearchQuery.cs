/*
 * Asynchronous search contract that takes a term and a cancellation token and returns a list of
 * MarketSearchResultModel. Callers can use the token to abandon a search that is no longer needed.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;

namespace Obberio.UI.Core.Queries
{
    public interface IFilteredMarketSearchQuery
    {
        Task<List<MarketSearchResultModel>> Get(string term, CancellationToken cancellationToken);
    }
}
