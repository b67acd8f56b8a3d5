/*
 * Wraps the category query and drops categories whose lowercased name the blacklist query reports
 * as blacklisted. The filter runs again on every sequence the source observable emits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;

namespace Obberio.UI.Core.Queries
{
    public class FilteredCategoryQuery : IFilteredCategoryQuery
    {
        private readonly ICategoryQuery categoryQuery;
        private readonly IBlackListNamesQuery blackListNamesQuery;

        public FilteredCategoryQuery(ICategoryQuery categoryQuery, IBlackListNamesQuery blackListNamesQuery)
        {
            this.categoryQuery = categoryQuery;
            this.blackListNamesQuery = blackListNamesQuery;
        }

        public IObservable<IEnumerable<MarketCategoryModel>> Get(string categoryId)
        {
            return this.categoryQuery.Get(categoryId)
                .Select(x => x.Where(y => !this.blackListNamesQuery.IsBlackListed(y.Name?.ToLowerInvariant())));
        }
    }
}
