/*
 * Plain data classes that System.Text.Json fills from a stats document, with each JsonPropertyName
 * attribute binding a property to its camelCase JSON key. The nested classes follow the JSON
 * nesting: a top-level object holding currency, inception date, trades, profitability and account
 * status. Every property is nullable, so a key missing from the JSON leaves its property null
 * rather than failing. The classes hold no logic or shared state, and no call order applies.
 */
using System;
using System.Collections.Generic;

using System.Text.Json.Serialization;

namespace Obberio.Domain.DomainEntities;
public class StatsModel
{
    [JsonPropertyName("currencyCode")]
    public string? CurrencyCode { get; set; }
    [JsonPropertyName("inception")]
    public DateTime? Inception { get; set; }
    [JsonPropertyName("trades")]
    public TradesModel? Trades { get; set; }
    [JsonPropertyName("profitability")]
    public ProfitabilityModel? Profitability { get; set; }
    [JsonPropertyName("status")]
    public StatusModel? Status { get; set; }

    public class StatusModel
    {
        [JsonPropertyName("balance")]
        public decimal? Balance { get; set; }
        [JsonPropertyName("credit")]
        public int? Credit { get; set; }
        [JsonPropertyName("margin")]
        public decimal? Margin { get; set; }
        [JsonPropertyName("freeMargin")]
        public decimal? FreeMargin { get; set; }
        [JsonPropertyName("leverage")]
        public int? Leverage { get; set; }
    }

    public class TradesModel
    {
        /// <summary>
        /// The Trades and Profitability classes each nest their own InceptionModel, so the two are
        /// distinct types, told apart only by their outer class.
        /// </summary>
        [JsonPropertyName("inception")]
        public InceptionModel? Inception { get; set; }
        public class InceptionModel
        {
            [JsonPropertyName("total")]
            public decimal? Total { get; set; }
            [JsonPropertyName("minPerMonth")]
            public decimal? MinPerMonth { get; set; }
            [JsonPropertyName("maxPerMonth")]
            public decimal? MaxPerMonth { get; set; }
            [JsonPropertyName("wins")]
            public int? Wins { get; set; }
            [JsonPropertyName("losses")]
            public int? Losses { get; set; }
            /// <summary>
            /// Null when the key is absent, but an empty list when the JSON holds an empty array.
            /// </summary>
            [JsonPropertyName("markets")]
            public List<MarketModel>? Markets { get; set; }
            public class MarketModel
            {
                [JsonPropertyName("marketId")]
                public string? MarketId { get; set; }
                [JsonPropertyName("marketName")]
                public string? MarketName { get; set; }
                [JsonPropertyName("count")]
                public int? Count { get; set; }
            }
        }
    }
    public class ProfitabilityModel
    {
        [JsonPropertyName("inception")]
        public InceptionModel? Inception { get; set; }
        public class InceptionModel
        {
            [JsonPropertyName("realisedPnl")]
            public decimal? RealisedPnl { get; set; }
            [JsonPropertyName("unrealisedPnl")]
            public decimal? UnrealisedPnl { get; set; }
            [JsonPropertyName("realisedReturn")]
            public decimal? RealisedReturn { get; set; }
            [JsonPropertyName("unrealisedReturn")]
            public decimal? UnrealisedReturn { get; set; }
            [JsonPropertyName("maxDrawdown")]
            public decimal? MaxDrawdown { get; set; }
            /// <summary>
            /// Entries keep the order of the JSON array; nothing here sorts them by Timestamp.
            /// </summary>
            [JsonPropertyName("history")]
            public List<HistoryModel>? History { get; set; }
            public class HistoryModel
            {
                [JsonPropertyName("timestamp")]
                public DateTime? Timestamp { get; set; }
                [JsonPropertyName("accountReturn")]
                public decimal? AccountReturn { get; set; }
            }
        }
    }
}
