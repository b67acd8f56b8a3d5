/*
 * Data shape for an order as read from JSON, carrying its market, prices, quantity, direction and
 * execution provider, plus social counters such as copies, comments and likes.
 */
using System.Text.Json.Serialization;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;

namespace Obberio.UI.Queries
{
    public class Order
    {
        public string Id { get; set; }
        public string MarketId { get; set; }
        public string MarketName { get; set; }
        public decimal TriggerPrice { get; set; }
        /// <summary>
        /// Stop and limit prices are nullable, so an order may carry either, both or neither.
        /// </summary>
        public decimal? StopPrice { get; set; }
        public decimal? LimitPrice { get; set; }
        public decimal Quantity { get; set; }
        public TradeDirection TradeDirection { get; set; }
        public string ExecutionProvider { get; set; }
        public bool IsDemo { get; set; }
        public string TriggeredExternalId { get; set; }
        public bool IsFilled { get; set; }
        public int CopiedCounter { get; set; }
        public int InverseCount { get; set; }
        public int CommentCount { get; set; }
        public int LikeCount { get; set; }
        /// <summary>
        /// ProductType is read and written by its enum member name instead of its numeric value.
        /// </summary>
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public ProductType ProductType { get; set; }
        public decimal QuantityConversionFactor { get; set; }
        public decimal BetPer { get; set; }
    }
}
