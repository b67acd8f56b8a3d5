/*
 * Query contract with no arguments that returns an observable stream; each emission is a whole set
 * of MarketModel items.
 */
using System;
using System.Collections.Generic;
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Core.Queries
{
    public interface IFilteredWatchlistQuery
    {
        IObservable<IEnumerable<MarketModel>> Get();
    }
}
