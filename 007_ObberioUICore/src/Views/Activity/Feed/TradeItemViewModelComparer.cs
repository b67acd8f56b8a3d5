/*
 * Treats two trade item view models as equal when their market id and execution provider both
 * match, so hashed collections can group items by that pair.
 */
using System.Collections.Generic;
using Obberio.UI.Core.Views.UniversalTrade;

namespace Obberio.UI.Core.Views.Activity.Feed
{
    public class TradeItemViewModelComparer: IEqualityComparer<TradeItemViewModel>
    {
        public bool Equals(TradeItemViewModel a, TradeItemViewModel b)
        {
            // Two null items compare as equal, because each side's fields become null.
            return a?.MarketId == b?.MarketId && a?.ExecutionProvider == b?.ExecutionProvider;
        }

        public int GetHashCode(TradeItemViewModel obj)
        {
            // Lets the hash arithmetic wrap on overflow instead of throwing, even in a checked
            // build.
            unchecked
            {
                var hash = 13;
                hash = (hash * 7) + obj?.MarketId?.GetHashCode() ?? 0;
                hash = (hash * 7) + obj?.ExecutionProvider?.GetHashCode() ?? 0;
                return hash;
            }
        }
    }
}
