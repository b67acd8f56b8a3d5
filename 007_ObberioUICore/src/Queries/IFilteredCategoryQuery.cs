/*
 * Query contract that returns an observable stream for a category id; each emission is a whole set
 * of MarketCategoryModel items.
 */
using System;
using System.Collections.Generic;
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Core.Queries
{
    public interface IFilteredCategoryQuery
    {
        IObservable<IEnumerable<MarketCategoryModel>> Get(string categoryId);
    }
}
