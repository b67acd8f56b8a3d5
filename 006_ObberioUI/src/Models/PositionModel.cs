/*
 * A position as an opening trade and a closing trade, plus market, owner, group ids and realised
 * PnL.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

using Obberio.Domain.Enums;

namespace Obberio.UI.Models;

public class PositionModel
{
    public int PositionId { get; set; }
    public string ExecutionProvider { get; set; }

    public TradeModel OpeningTrade { get; set; }
    public TradeModel ClosingTrade { get; set; }

    public string UserId { get; set; }

    public int? ProfileId { get; set; }

    public IEnumerable<string> GroupIds { get; set; }

    public string ExternalMarketId { get; set; }
    public string MarketName { get; set; }
    public string CurrencyCode { get; set; }
    public decimal? QuantityConversionFactor { get; set; }
    public decimal? RealisedPnL { get; set; }
    public decimal? BetPer { get; set; }

    /// <summary>
    /// One side of a position; each field is nullable, so JSON that omits any of them still
    /// deserializes, leaving null.
    /// </summary>
    public class TradeModel
    {
        public long? ExternalId { get; set; }
        /// <summary>
        /// No JsonStringEnumConverter here, unlike TradeDirection in OrderFeedEventModel, so
        /// System.Text.Json reads it as a number unless configured otherwise.
        /// </summary>
        public TradeDirection? Direction { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? Price { get; set; }
        public DateTime? Timestamp { get; set; }
    }
}
