/*
 * One price update for a market: buy and sell quotes, mid, high, low, change, change direction,
 * market status, timestamp, BetPer and decimal places.
 */
using System;
using Obberio.Domain.Enums;

namespace Obberio.Domain.DomainEntities
{
    public class PriceUpdateModel
    {
        public string MarketId { get; set; }
        public string PriceId { get; set; }
        /// <summary>
        /// Buy and Sell are nullable, so either side can lack a quote, while MidPrice is always
        /// set.
        /// </summary>
        public decimal? Buy { get; set; }
        public decimal? Sell { get; set; }
        public decimal MidPrice { get; set; }
        public decimal High { get; set; }
        public decimal Low { get; set; }
        public decimal Change { get; set; }
        public EnuPriceChangeDirection PriceChangeDirection { get; set; }
        public EnuMarketPriceStatus MarketPriceStatus { get; set; }
        public DateTime Timestamp { get; set; }
        public decimal BetPer { get; set; }
        public int DecimalPlaces { get; set; }
    }
}
