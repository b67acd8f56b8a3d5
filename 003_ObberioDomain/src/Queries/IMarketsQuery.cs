/*
 * Fetches the details of several markets in one asynchronous call, given their external ids.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;

namespace Obberio.Domain.Queries
{
    public interface IMarketsQuery
    {
        Task<IEnumerable<MarketDetailModel>> GetByExternalIds(IEnumerable<string> marketIds);
    }
}
