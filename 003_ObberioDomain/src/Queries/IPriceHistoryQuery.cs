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
        /// beforeDate is optional and defaults to null. The interval sets the bar size in minutes.
        /// </summary>
        Task<IEnumerable<PriceBar>> Get(string marketId, Interval interval, DateTime? beforeDate = null);
    }
}
