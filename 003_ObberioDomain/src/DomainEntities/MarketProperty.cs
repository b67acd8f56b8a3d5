/*
 * Names the settings a market can carry, such as trading hours, quantity limits, price precision,
 * margin, swap and good-till-cancelled rules. None of the members has an explicit value, so each
 * gets its own number counted from 0. Similar names, such as Digits, DecimalPlaces and Decimals,
 * are therefore distinct values, not aliases.
 */
namespace Obberio.Domain.DomainEntities
{
    public enum MarketProperty
    {
        IsMarket24H,
        MarketType,
        StartTrading,
        EndTrading,
        MinQuantity,
        MaxQuantity,
        CurrencyCode,
        BetPer,
        Qcf,
        Digits,
        DecimalPlaces,
        IsAllowedToTrade,
        Spread,
        StopsLevel,
        ContractSize,
        ProfitCalculation,
        TickValue,
        TickSize,
        MarginCalculation,
        MarginHedge,
        PendingsGTC,
        SwapType,
        SwapLong,
        SwapShort,
        Decimals,
        ProfitMode,
        MarginMode,
        MarginHedged,
        GtcPendings,
        CalculationMode,
        AllowGoodTillCancelled,
    }
}
