/*
 * A trade event of a feed: the trade's market, open price, optional stop, limit and close,
 * realised results, size, direction and counters; as an IMarketEvent it can be used wherever a
 * market event is expected.
 */
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;

namespace Obberio.UI.Core.Models
{
    /// <summary>
    /// A trade event; the converter reads it from the event's nested "Trade" object.
    /// </summary>
    public class TradeFeedEventModel : FeedEventModel, IMarketEvent
    {
        public string TradeId { get; set; }
        public string MarketId { get; set; }
        public string MarketName { get; set; }
        /// <summary>
        /// The open price is not nullable, so it always has a value, unlike the close price and the
        /// realised figures below.
        /// </summary>
        public decimal OpenPrice { get; set; }
        public decimal? StopPrice { get; set; }
        public decimal? LimitPrice { get; set; }
        /// <summary>
        /// ClosePrice and the three realised figures that follow are nullable, so code that shows
        /// them must handle a missing value.
        /// </summary>
        public decimal? ClosePrice { get; set; }
        public decimal? RealisedPnL { get; set; }
        public decimal? RealisedPoints { get; set; }
        public decimal? RealisedAccountPnL { get; set; }
        public string AccountCurrencyCode { get; set; }
        public string CurrencyCode { get; set; }
        public decimal Quantity { get; set; }
        public decimal QuantityConversionFactor { get; set; }
        public decimal BetPer { get; set; }
        public Obberio.Domain.Enums.EnuTradeDirection TradeDirection { get; set; }
        public bool IsDemo { get; set; }
        public int CopiedCounter { get; set; }
        public int InverseCount { get; set; }
        public int CommentCount { get; set; }
        public int LikeCount { get; set; }
        public string ExecutionProvider { get; set; }
        public ProductType ProductType { get; set; }
    }
}
