/*
 * Passes market lookups by external id straight through to the underlying market category query,
 * with no filtering applied.
 */
using System;
using System.Collections.Generic;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;

namespace Obberio.UI.Core.Queries
{
    public class FilteredMarketCategoryQuery : IFilteredMarketCategoryQuery
    {
        private readonly IMarketCategoryQuery marketCategoryQuery;

        public FilteredMarketCategoryQuery(IMarketCategoryQuery marketCategoryQuery)
        {
            this.marketCategoryQuery = marketCategoryQuery;
        }

        public IObservable<IEnumerable<MarketModel>> GetByExternalId(string externalId)
        {
            return this.marketCategoryQuery.GetByExternalId(externalId);
        }
    }
}
