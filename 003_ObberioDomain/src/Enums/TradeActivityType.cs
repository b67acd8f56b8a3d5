/*
 * Kinds of trade activity, numbered 0 to 16 with no aliases. The numbers differ from
 * EnuTradeStatus, for example Open is 0 here but 1 there, so converting between the two by value
 * mismatches.
 */
namespace Obberio.Domain.Enums
{
    public enum TradeActivityType
    {
        #pragma warning disable SA1025 // Code must not contain multiple whitespace in a row        
        Open = 0,
        Close = 1,
        HitStop = 2,
        HitLimit = 3,
        PartClosed = 4,
        PartClosedOpenUpdate = 5,
        UpdatedStop = 6,
        UpdatedLimit = 7,
        Order = 8,
        OrderCancelled = 9,
        OrderTriggered = 10,
        OrderUpdated = 11,
        TradeShared = 12,
        OrderShared = 13,
        MarginCallClosed = 14,
        MarketExpiryClosed = 15,
        Remaining = 16,
        #pragma warning restore SA1025 // Code must not contain multiple whitespace in a row        
    }
}
