/*
 * An order event of a feed, carrying the order's market, prices, size, direction and counters; as
 * an IMarketEvent it can be used wherever a market event is expected.
 */
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;

namespace Obberio.UI.Core.Models
{
    /// <summary>
    /// An order event; the converter reads it from the event's nested "Order" object.
    /// </summary>
    public class OrderFeedEventModel : FeedEventModel, IMarketEvent
    {
        public string OrderId { get; set; }
        public string MarketId { get; set; }
        public string MarketName { get; set; }
        /// <summary>
        /// Unlike StopPrice and LimitPrice, the trigger price is not nullable, so it always holds a
        /// value.
        /// </summary>
        public decimal TriggerPrice { get; set; }
        public decimal? StopPrice { get; set; }
        /// <summary>
        /// StopPrice and LimitPrice are nullable and can be absent, so any code that formats them
        /// must handle null.
        /// </summary>
        public decimal? LimitPrice { get; set; }
        public decimal Quantity { get; set; }
        public Obberio.Domain.Enums.EnuTradeDirection TradeDirection { get; set; }
        public string ExecutionProvider { get; set; }
        public bool IsDemo { get; set; }
        public string TriggeredExternalId { get; set; }
        public bool IsFilled { get; set; }
        public int CopiedCounter { get; set; }
        public int InverseCount { get; set; }
        public int CommentCount { get; set; }
        public int LikeCount { get; set; }
        public ProductType ProductType { get; set; }
        /// <summary>
        /// Nullable, so an order event may carry no order type at all.
        /// </summary>
        public OrderType? OrderType { get; set; }
        public string CurrencyCode { get; set; }
        public decimal QuantityConversionFactor { get; set; }
        public decimal BetPer { get; set; }
    }
}
