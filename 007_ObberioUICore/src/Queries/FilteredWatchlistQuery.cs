/*
 * Filters each emitted watchlist sequence, removing markets whose lowercased name the blacklist
 * query reports as blacklisted. Filtering is lazy, so it runs each time a subscriber enumerates
 * the emitted sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;

namespace Obberio.UI.Core.Queries
{
    public class FilteredWatchlistQuery : IFilteredWatchlistQuery
    {
        private readonly IWatchlistQuery watchlistQuery;
        private readonly IBlackListNamesQuery blackListNamesQuery;

        public FilteredWatchlistQuery(IWatchlistQuery watchlistQuery, IBlackListNamesQuery blackListNamesQuery)
        {
            this.watchlistQuery = watchlistQuery;
            this.blackListNamesQuery = blackListNamesQuery;
        }

        public IObservable<IEnumerable<MarketModel>> Get()
        {
            return this.watchlistQuery.Get().Select(
                x => x.Where(y => !this.blackListNamesQuery.IsBlackListed(y.Name.ToLowerInvariant())));
        }
    }
}
