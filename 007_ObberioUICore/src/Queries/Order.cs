/*
 * Holds an order record bound from JSON, with its market, prices, quantity, direction and comment,
 * like and copy counts.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;

namespace Obberio.UI.Core.Queries
{
	public class Order
	{
		public string Id { get; set; }

		public string MarketId { get; set; }

		public string MarketName { get; set; }

		public decimal TriggerPrice { get; set; }

		/// <summary>
		/// Stop and limit prices are nullable, so either can be absent, unlike TriggerPrice.
		/// </summary>
		public decimal? StopPrice { get; set; }

		public decimal? LimitPrice { get; set; }

		public decimal Quantity { get; set; }

		public EnuTradeDirection TradeDirection { get; set; }

		public string ExecutionProvider { get; set; }

		public bool IsDemo { get; set; }

		public string TriggeredExternalId { get; set; }

		public bool IsFilled { get; set; }

		public int CopiedCounter { get; set; }

		public int InverseCount { get; set; }

		public int CommentCount { get; set; }

		public int LikeCount { get; set; }

		/// <summary>
		/// ProductType is read and written by name through StringEnumConverter, while
		/// TradeDirection uses the default enum handling, which writes numbers.
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))] 
		public ProductType ProductType { get; set; }
		public decimal QuantityConversionFactor { get; set; }

		public decimal BetPer { get; set; }
	}
}
