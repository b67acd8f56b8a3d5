/*
 * Emits the markets under the category with the given external id, as one collection.
 */
using System;
using System.Collections.Generic;
using Obberio.Domain.DomainEntities;

namespace Obberio.Domain.Queries
{
    public interface IMarketCategoryQuery
    {
        IObservable<IEnumerable<MarketModel>> GetByExternalId(string externalId);
    }
}
