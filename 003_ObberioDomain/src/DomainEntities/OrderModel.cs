/*
 * Describes an order: its account, market, price, quantity, direction, type, status and reference,
 * plus its stop and limit as distances, prices and order ids.
 */
using System;
using Obberio.Domain.Enums;

namespace Obberio.Domain.DomainEntities
{
    public class OrderModel
    {
        public string OrderId { get; set; }

        public string ExecutionProvider { get; set; }

        public string ExecutionAccountId { get; set; }

        public decimal? OrderPrice { get; set; }

        public decimal Quantity { get; set; }

        public EnuTradeDirection TradeDirection { get; set; }

        public OrderType OrderType { get; set; }

        public EnuTradeStatus TradeStatus { get; set; }

        public DateTime? OrderTimestamp { get; set; }

        public string MarketId { get; set; }

        public string MarketName { get; set; }

        public string Reference { get; set; }

        public string CurrencyCode { get; set; }
        
        /// <summary>
        /// The stop and the limit are each held as both a distance and a price, and all four values
        /// are nullable.
        /// </summary>
        public decimal? StopDistance { get; set; }
        
        public decimal? LimitDistance { get; set; }
        
        public string StopOrderId { get; set; }

        public decimal? StopPrice { get; set; }
        
        public string LimitOrderId { get; set; }

        public decimal? LimitPrice { get; set; }

        /// <summary>
        /// Both BetPer and QuantityConversionFactor default to Decimal.One rather than 0, unlike
        /// their nullable counterparts on the trade models.
        /// </summary>
        public decimal BetPer { get; set; } = Decimal.One;

        public decimal QuantityConversionFactor { get; set; } = Decimal.One;
    }
}
