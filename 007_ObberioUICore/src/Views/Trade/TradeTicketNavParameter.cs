/*
 * Wraps a MarketTradeNavParameter fixed at construction, with market details that callers can set
 * later.
 */
using Obberio.Domain.DomainEntities;
namespace Obberio.UI.Core.Views.Trade
{
    public class TradeTicketNavParameter
    {
        /// <summary>
        /// Getter-only, so the wrapper cannot be swapped after construction.
        /// </summary>
        public MarketTradeNavParameter MarketTradeNav { get; }

        public MarketDetailModel MarketDetail { get; set; }

        public TradeTicketNavParameter(MarketTradeNavParameter navParameter)
        {
            MarketTradeNav = navParameter;
        }
    }
}
