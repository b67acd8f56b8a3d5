/*
 * Awaits the market search for a term and returns only the results whose lowercased name the
 * blacklist query does not report as blacklisted. The cancellation token is passed straight to the
 * search.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;

namespace Obberio.UI.Core.Queries
{
    public class FilteredMarketSearchQuery : IFilteredMarketSearchQuery
    {
        private readonly IMarketSearchQuery marketSearchQuery;
        private readonly IBlackListNamesQuery blackListNamesQuery;

        public FilteredMarketSearchQuery(IMarketSearchQuery marketSearchQuery,
            IBlackListNamesQuery blackListNamesQuery)
        {
            this.marketSearchQuery = marketSearchQuery;
            this.blackListNamesQuery = blackListNamesQuery;
        }

        public async Task<List<MarketSearchResultModel>> Get(string term, CancellationToken cancellationToken)
        {
            var marketModels = await this.marketSearchQuery.Get(term, cancellationToken);

            // Lowercases with the current culture, unlike the other filtered queries, which use
            // ToLowerInvariant.
            return marketModels.Where(x => !this.blackListNamesQuery.IsBlackListed(x.Name.ToLower())).ToList();
        }
    }
}
