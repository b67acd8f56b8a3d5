/*
 * Feed entry for an order, with prices, quantity, direction, provider and engagement counters; as
 * an IMarketEvent its MarketId and MarketName can be rewritten by
 * FeedModelExtensions.MapToExecutionProvider.
 */
using System.Text.Json.Serialization;

using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Models;

public class OrderFeedEventModel : FeedEventModel, IMarketEvent
{
    public string OrderId { get; set; }
    /// <summary>
    /// Set to null by that mapping when the execution provider does not support the market.
    /// </summary>
    public string MarketId { get; set; }
    public string MarketName { get; set; }

    public decimal TriggerPrice { get; set; }
    public decimal? StopPrice { get; set; }
    public decimal? LimitPrice { get; set; }
    public decimal Quantity { get; set; }

    /// <summary>
    /// Enums in this model are read and written as names by JsonStringEnumConverter; OrderType may
    /// also be null.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public TradeDirection TradeDirection { get; set; }
    public string ExecutionProvider { get; set; }

    public bool IsDemo { get; set; }

    public string TriggeredExternalId { get; set; }

    public bool IsFilled { get; set; }
    public int CopiedCounter { get; set; }
    public int InverseCount { get; set; }
    public int CommentCount { get; set; }
    public int LikeCount { get; set; }

    [JsonConverter(typeof(JsonStringEnumConverter))]
    public ProductType ProductType { get; set; }

    [JsonConverter(typeof(JsonStringEnumConverter))]
    public OrderType? OrderType { get; set; }
    public string CurrencyCode { get; set; }
    public decimal QuantityConversionFactor { get; set; }
    public decimal BetPer { get; set; }

}
