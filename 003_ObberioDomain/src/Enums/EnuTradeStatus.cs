/*
 * Statuses of a trade or order, counted up without gaps from Open (1) to StopOrder (29), then
 * followed by alias names.
 */
namespace Obberio.Domain.Enums
{
    public enum EnuTradeStatus
    {
        Open = 1,
        Closed,
        HitStop,
        HitLimit,
        PartClosed,
        PartClosedOpenUpdate,
        UpdatedLimit,
        OrderOpen,
        OrderCancelled,
        OrderTriggered,
        Rejected,
        UpdatedStop,
        OrderUpdated,
        TradeShared,
        OrderShared,
        MarginCallClosed,
        MarketExpiryClosed,
        Remaining,
        Active,
        Modified,
        Pending,
        PendingModified,
        Cancelled,
        PendingOrder,
        PendingMarketOrder,
        CanceledPendingOrder,
        Opened,
        LimitOrder,
        StopOrder,
        StoppedOut = HitStop,
        TargetHit = HitLimit,
        /// <summary>
        /// Counting resumes after TargetHit (4), so Filled is 5 and equals PartClosed and
        /// PartialClosed. Amended, ClosedByUser, TradeDeleted and OrderDeleted likewise take 6 to
        /// 9, which are the values of earlier members.
        /// </summary>
        Filled,
        Amended,
        ClosedByUser,
        TradeDeleted,
        OrderDeleted,
        PartialClosed = PartClosed,
    }
}
