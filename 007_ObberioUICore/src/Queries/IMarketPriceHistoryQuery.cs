/*
 * Declares async price history for a market, as a list of MarketPriceItem at a scale given in
 * minutes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obberio.UI.Core.Queries
{
    public interface IMarketPriceHistoryQuery
    {
      Task<List<MarketPriceHistoryQuery.MarketPriceItem>> Get(string marketId, int scaleInMins);
    }
}
