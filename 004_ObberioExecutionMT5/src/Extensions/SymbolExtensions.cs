/*
 * Derives spread-bet style sizing factors from MT5 symbol info and uses them to compute an order's
 * profit or loss. ToPnl calls ToBetPer, ToQcf and ToCurrencyCode, then turns the price move into
 * points per lot, scaled by lots over the quantity factor.
 */
using mtapi.mt5;

namespace Obberio.Execution.MT5.Extensions;

public static class SymbolExtensions
{
    public static decimal ToBetPer(this SymbolInfo symbolInfo)
    {
        // A symbol with Points 0.00001 gives a betPer of 0.0001.
        return Convert.ToDecimal(symbolInfo.Points * 10);
    }

    public static decimal ToQcf(this SymbolInfo symbolInfo)
    {
        // With ContractSize 100000 and Points 0.00001 this is 1/100000/0.00001/10 = 0.1.
        return Convert.ToDecimal(1 / symbolInfo.ContractSize / symbolInfo.Points / 10);
    }

    public static string ToCurrencyCode(this string symbol, SymbolInfo symbolInfo)
    {
        if (symbolInfo.CalcMode == CalculationMode.CURRENCY && symbolInfo.Currency.StartsWith("X", StringComparison.InvariantCultureIgnoreCase))
        {
            // Takes characters 3 to 5 of the symbol, so "EURUSD" yields "USD"; the symbol must be
            // at least six characters long.
            return symbol.Substring(3, 3);
        }

        return symbolInfo.ProfitCurrency;
    }

    public static decimal? ToPnl(this Order order, SymbolInfo symbolInfo)
    {
        if (order == null)
        {
            return null;
        }

        var betPer = symbolInfo.ToBetPer();
        var qcf = symbolInfo.ToQcf();
        var profitCurrency = order.Symbol.ToCurrencyCode(symbolInfo);
        // A zero factor would divide by zero below, so it and non-positive prices or an empty
        // Currency give null.
        if (order == null || betPer == decimal.Zero || qcf == decimal.Zero || order.OpenPrice <= 0 || order.ClosePrice <= 0 || string.IsNullOrEmpty(symbolInfo.Currency))
        {
            return null;
        }

        // profit = (closePrice - openPrice) / betPer * (lots / qcf)
        decimal? pnl;
        if (order.OrderType == OrderType.BUY)
        {
            // Buying 1 lot from 1.1000 to 1.1050 gives 0.005 / 0.0001 * (1 / 0.1) = 500.
            pnl = (decimal)(order.ClosePrice - order.OpenPrice) / betPer * ((decimal)order.Lots / qcf);
        }
        else
        {
            pnl = (decimal)(order.OpenPrice - order.ClosePrice) / betPer * ((decimal)order.Lots / qcf);
        }

        // Cross-Currency pnl converted to Base currency
        if (symbolInfo.CalcMode == CalculationMode.CURRENCY && order.Symbol.StartsWith(
                profitCurrency,
                StringComparison.InvariantCultureIgnoreCase))
        {
            pnl = pnl / (decimal)order.ClosePrice;
        }

        return pnl == null ? null : Math.Round(pnl.Value, 2);
    }
}
