/*
 * Emits the markets on the watchlist as one collection.
 */
using System;
using System.Collections.Generic;
using Obberio.Domain.DomainEntities;

namespace Obberio.Domain.Queries
{
    public interface IWatchlistQuery
    {
        IObservable<IEnumerable<MarketModel>> Get();
    }
}
