/*
 * Defines sort and equality rules for feed views: feed items sort newest first, and trade items
 * count as equal when market and execution provider both match.
 */
using System.Collections.Generic;
using Obberio.UI.Core.Views.Activity.Feed;
using Obberio.UI.Views.UniversalTrade;

namespace Obberio.UI.Views.Activity.Feed;

public class EventDateTimeComparer : IComparer<FeedItemViewModel>
{
    #region IComparer
    
    /// <summary>
    /// The arguments are swapped, so a later timestamp sorts before an earlier one.
    /// </summary>
    public int Compare(FeedItemViewModel a, FeedItemViewModel b) => b.Timestamp.CompareTo(a.Timestamp);
    
    #endregion
}

public class TradeItemViewModelComparer : IEqualityComparer<TradeItemViewModel>
{
    #region IEqualityComparer
    
    public bool Equals(TradeItemViewModel a, TradeItemViewModel b) => // Unique combination of MarketId + ExecutionProvider
        a?.MarketId == b?.MarketId && a?.ExecutionProvider == b?.ExecutionProvider;

    public int GetHashCode(TradeItemViewModel obj)
    {
        unchecked // Overflow is fine, just wrap
        {
            // The ?? binds after the +, so a null MarketId or ExecutionProvider makes the whole
            // hash 0.
            return ((13 * 7 + obj?.MarketId?.GetHashCode() ?? 0) * 7 + obj?.ExecutionProvider?.GetHashCode()) ?? 0;
        }
    }
    #endregion
}
