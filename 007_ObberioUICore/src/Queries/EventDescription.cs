/*
 * Lists feed event kinds, covering order and trade lifecycle steps, stop and limit hits and
 * updates, and sharing; Pending is 0 and the default.
 */
namespace Obberio.UI.Core.Queries
{
    public enum EventDescription
    {
        Pending,
        Cancelled,
        OrderUpdated,
        Open,
        Closed,
        HitStop,
        HitLimit,
        UpdatedStop,
        UpdatedLimit,
        Triggered,
        MarginCallClosed,
        MarketExpiryClosed,
        PartClosed,
        Remaining,
        Filled,
        TradeShared,
        OrderShared
    }
}
