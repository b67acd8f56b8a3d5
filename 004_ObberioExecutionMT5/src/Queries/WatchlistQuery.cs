/*
 * Fulfils the watchlist query contract with a stream that never carries any markets.
 */
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace Obberio.Execution.MT5.Queries
{
    class WatchlistQuery : IWatchlistQuery
    {
        public IObservable<IEnumerable<MarketModel>> Get()
        {
            // Observable.FromAsync runs the factory for each subscriber, so each subscription
            // receives one empty array and then completes.
            return Observable.FromAsync(() => Task.FromResult(new MarketModel[0]));
        }
    }
}
