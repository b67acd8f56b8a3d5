/*
 * Every status a trade or order can have, with fixed numbers 1 to 21.
 */
namespace Obberio.Domain.Enums
{
    public enum TradeStatus
    {
        /// <summary>
        /// Numbers are explicit, so adding or reordering members does not shift existing values,
        /// and 0 names no status.
        /// </summary>
        Open = 1,
        Closed = 2,
        HitStop = 3,
        HitLimit = 4,
        PartClosed = 5,
        PartClosedOpenUpdate = 6,
        UpdatedLimit = 7,
        OrderOpen = 8,
        OrderCancelled = 9,
        OrderTriggered = 10,
        Rejected = 11,
        UpdatedStop = 12,
        OrderUpdated = 13,
        TradeShared = 14,
        OrderShared = 15,
        MarginCallClosed = 16,
        MarketExpiryClosed = 17,
        Remaining = 18,
        Pending = 19,
        Filled = 20,
        Cancelled = 21,
    }
}
