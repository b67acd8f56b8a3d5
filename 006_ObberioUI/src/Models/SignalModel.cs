/*
 * Plain data holder for a strategy's trade signal: market, direction, size, open and close prices
 * and times, stop and limit levels, current price and profits. Most trade fields are nullable, so
 * a signal can be only partly known.
 */
using System;
using System.Text.Json.Serialization;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;

namespace Obberio.UI.Models;

public class SignalModel
{
    public string Id { get; set; }
    public int StrategyId { get; set; }
    public string StrategyName { get; set; }
    public string ExecutionProvider { get; set; }
    public string ExternalId { get; set; }
    /// <summary>
    /// No JSON enum converter is attached here, unlike the direction on TradeFeedEventModel.
    /// </summary>
    public TradeDirection? Direction { get; set; }
    public decimal? Quantity { get; set; }
    public decimal? OpenPrice { get; set; }
    public DateTime? OpenTimestamp { get; set; }
    public decimal? ClosePrice { get; set; }
    public DateTime? CloseTimestamp { get; set; }
    public decimal? StopPrice { get; set; }
    public decimal? LimitPrice { get; set; }
    public decimal? UnrealisedProfit { get; set; }
    public decimal? RealisedProfit { get; set; }
    public decimal? CurrentPrice { get; set; }
    public string MarketId { get; set; }
    public string MarketName { get; set; }
    public string CurrencyCode { get; set; }
}
