/*
 * Describes an open trade: its account, market, open and current prices, running profit or loss,
 * direction, status, product type, and attached stop and limit.
 */
using System;
using Obberio.Domain.Enums;
using Obberio.Domain.Extensions;

namespace Obberio.Domain.DomainEntities
{
    public class OpenTradeModel : IProfitable
    {
        public string TradeId { get; set; }

        public string ExecutionProvider { get; set; }

        public string ExecutionAccountId { get; set; }

        public string MarketId { get; set; }

        public string MarketName { get; set; }

        public DateTime? OpenDateTimeUtc { get; set; }

        public decimal? OpenPrice { get; set; }

        public decimal? CurrentPrice { get; set; }

        public decimal? CurrentProfitOrLoss { get; set; }

        /// <summary>
        /// Nullable here, while EditTradeModel and OrderModel use a non-nullable Quantity.
        /// </summary>
        public decimal? Quantity { get; set; }

        public string CurrencyCode { get; set; }

        public EnuTradeStatus TradeStatus { get; set; }

        public EnuTradeDirection TradeDirection { get; set; }

        public StopModel Stop { get; set; }

        public LimitModel Limit { get; set; }

        public ProductType ProductType { get; set; }

        /// <summary>
        /// BetPer and QuantityConversionFactor are nullable here, whereas OrderModel defaults both
        /// to 1.
        /// </summary>
        public decimal? BetPer { get; set; }

        public decimal? QuantityConversionFactor { get; set; }
    }
}
