/*
 * Converts an MT4 order's profit into a decimal PnL using the client's symbol data, or returns
 * null when the symbol is inaccessible.
 */
using System;
using TradingAPI.MT4Server;

namespace Obberio.Execution.MT4.Extensions
{
    internal static class OrderExtensions
    {
        public static decimal? ToPnl(this Order order, QuoteClient client)
        {
            var symbol = client.GetAccessibleSymbol(order.Symbol);

            if (symbol is null)
                return null;

            // With profit_mode 1, Profit is multiplied by the close rate, or by the open rate
            // while RateClose is 0: Profit 10 and RateOpen 1.2 give 12.
            return symbol.Value.Ex.profit_mode == 1 ? Convert.ToDecimal(order.Profit * (order.RateClose == 0 ? order.RateOpen : order.RateClose)) : Convert.ToDecimal(order.Profit);
        }
    }
}
