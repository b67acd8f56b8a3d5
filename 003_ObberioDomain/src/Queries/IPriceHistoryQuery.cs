using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;

namespace Obberio.Domain.Queries
{
    public interface IPriceHistoryQuery
    {
        /// <summary>
        /// The interval sets the bar size in minutes; the bars come as one sequence.
        /// </summary>
        IObservable<IEnumerable<PriceBar>> Get(string marketId, Interval interval);
    }
}
