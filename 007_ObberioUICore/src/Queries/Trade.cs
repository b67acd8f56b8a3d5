/*
 * Flat record of one trade: market, prices, quantity, direction, execution provider, demo flag,
 * and social counts such as copies, comments and likes.
 */
using Newtonsoft.Json;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;

namespace Obberio.UI.Core.Queries
{
    public class Trade
    {
        public string Id { get; set; }
        public string MarketId { get; set; }
        public string MarketName { get; set; }
        public decimal OpenPrice { get; set; }
        /// <summary>
        /// Close price, realised PnL and points, stop and limit are nullable, so JSON without them
        /// deserializes as null here.
        /// </summary>
        public decimal? ClosePrice { get; set; }
        public decimal? RealisedPnL { get; set; }
        public decimal? RealisedPoints { get; set; }
        public decimal? StopPrice { get; set; }
        public decimal? LimitPrice { get; set; }
        public string CurrencyCode { get; set; }
        public decimal Quantity { get; set; }
        public decimal QuantityConversionFactor { get; set; }
        public decimal BetPer { get; set; }
        public EnuTradeDirection TradeDirection { get; set; }
        public string ExecutionProvider { get; set; }
        public bool IsDemo { get; set; }
        public int CopiedCounter { get; set; }
        public int InverseCount { get; set; }
        public int CommentCount { get; set; }
        public int LikeCount { get; set; }
        /// <summary>
        /// ProductType travels as its enum name, while TradeDirection has no converter and uses the
        /// serializer's default enum form.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public ProductType ProductType { get; set; }
    }

}
