/*
 * Extends the domain price-history query with a way to fetch the latest price bar for one symbol.
 */
using Obberio.Domain.DomainEntities;
using System.Threading.Tasks;

namespace Obberio.Execution.MT5.Queries
{
    public interface IMT5PriceHistoryQuery : Domain.Queries.IPriceHistoryQuery
    {
        Task<PriceBar> GetLatestPrice(string symbol);
    }
}
