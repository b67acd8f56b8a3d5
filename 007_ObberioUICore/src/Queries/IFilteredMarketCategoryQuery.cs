/*
 * Query contract that returns an observable stream of MarketModel sets, looked up by an external
 * id string.
 */
using System;
using System.Collections.Generic;
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Core.Queries
{
    public interface IFilteredMarketCategoryQuery
    {
        IObservable<IEnumerable<MarketModel>> GetByExternalId(string externalId);
    }
}
