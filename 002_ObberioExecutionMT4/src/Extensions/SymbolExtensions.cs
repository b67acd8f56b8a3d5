/*
 * Derives per-symbol scaling factors and uses them to compute an order's profit rounded to two
 * decimals, and resolves symbol names the client can access. ToBetPer and ToQcf take the
 * multiplier for CFD symbols and otherwise use point and contract size. ToPnl combines both
 * factors with the symbol's currency code.
 */
using Obberio.Domain.Queries;
using TradingAPI.MT4Server;

namespace Obberio.Execution.MT4.Extensions;

public static class SymbolExtensions
{
    public static decimal ToBetPer(this SymbolInfo symbolInfo) =>
        symbolInfo.ProfitMode == ProfitMode.CFD
            ? Convert.ToDecimal(symbolInfo.Point * symbolInfo.Ex.multiply)
            // https://www.mql5.com/en/docs/constants/environment_state/mql5_programm_info#enum_symbol_info_double
            : Convert.ToDecimal(symbolInfo.Point * 10);

    /// <summary>
    /// Non-CFD example: ContractSize 100000 and Point 0.00001 give 1/100000/0.00001/10 = 0.1.
    /// </summary>
    public static decimal ToQcf(this SymbolInfo symbolInfo) =>
        symbolInfo.ProfitMode == ProfitMode.CFD
            ? Convert.ToDecimal(symbolInfo.Ex.multiply)
            : Convert.ToDecimal(1d / symbolInfo.ContractSize / symbolInfo.Point / 10d);

    public static string ToCurrencyCode(this string symbol, SymbolInfo symbolInfo) =>
        symbolInfo.ProfitMode == ProfitMode.Forex && symbolInfo.Currency.StartsWith("X",
            StringComparison.InvariantCultureIgnoreCase)
            ? symbol.Substring(3, 3)
            : symbolInfo.Currency;

    public static decimal? ToPnl(this Order order, SymbolInfo symbolInfo)
    {
        var betPer = symbolInfo.ToBetPer();
        var qcf = symbolInfo.ToQcf();
        var currencyCode = order.Symbol.ToCurrencyCode(symbolInfo);

        if (order == null || betPer == 0 || qcf == 0 || order.OpenPrice <= 0 || order.ClosePrice <= 0 ||
            string.IsNullOrEmpty(symbolInfo.Currency))
        {
            return null;
        }

        decimal? profit;
        if (order.Type == Op.Buy)
        {
            // Example: Buy, open 1.1000, close 1.1010, Point 0.00001 (betPer 0.0001), lots 1, qcf
            // 0.1. The price difference 0.001 / 0.0001 = 10, lots / qcf = 10, so profit = 100. A
            // Sell reverses the price difference.
            profit = (decimal)(order.ClosePrice - order.OpenPrice) / betPer * ((decimal)order.Lots / qcf);
        }
        else
        {
            profit = (decimal)(order.OpenPrice - order.ClosePrice) / betPer * ((decimal)order.Lots / qcf);
        }

        if (symbolInfo.ProfitMode == ProfitMode.Forex && order.Symbol.StartsWith(currencyCode,
                StringComparison.InvariantCultureIgnoreCase))
        {
            profit = profit / (decimal)order.ClosePrice;
        }

        return profit.HasValue ? Math.Round(profit.Value, 2) : null;
    }

    public static bool HasSymbol(this QuoteClient quoteClient, string symbol) =>
        quoteClient.GetAccessibleSymbol(symbol).HasValue;

    public static SymbolInfo? GetAccessibleSymbol(this QuoteClient quoteClient, string symbol)
    {
        if (string.IsNullOrEmpty(symbol))
        {
            return null;
        }

        if (quoteClient.Symbols.Contains(symbol))
        {
            return quoteClient.GetSymbolInfo(symbol);
        }

        // Falls back to the text before the first dot, so 'EURUSD.m' resolves to 'EURUSD' when
        // only the base symbol exists.
        var split = symbol?.Split('.');
        var symbolPrefix = split?.FirstOrDefault();
        if (quoteClient.Symbols.Contains(symbolPrefix))
        {
            return quoteClient.GetSymbolInfo(symbolPrefix);
        }

        return null;
    }
}
