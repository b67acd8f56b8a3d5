/*
 * Defines equality of trade items by market id and execution provider, as an IEqualityComparer
 * that sets, dictionaries and LINQ Distinct can use.
 */
using Obberio.UI.Views.UniversalTrade;

namespace Obberio.UI.Views.Activity.Strategy;

using System.Collections.Generic;

public class TradeItemViewModelComparer : IEqualityComparer<TradeItemViewModel>
{
    public bool Equals(TradeItemViewModel a, TradeItemViewModel b)
    {
        // Null-conditional access makes a null item equal to another null item, or to one whose
        // MarketId and ExecutionProvider are both null.
        return a?.MarketId == b?.MarketId && a?.ExecutionProvider == b?.ExecutionProvider;
    }

    public int GetHashCode(TradeItemViewModel obj)
    {
        return (13 * 7 + obj?.MarketId?.GetHashCode() ?? 0) * 7 + obj?.ExecutionProvider?.GetHashCode() ?? 0;
    }
}
