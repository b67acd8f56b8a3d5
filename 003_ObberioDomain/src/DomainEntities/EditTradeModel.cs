/*
 * Holds the editable state of a trade, with its stop and limit kept as separate models whose flags
 * mark them as new, edited or deleted.
 */
using System;
using Obberio.Domain.Enums;

namespace Obberio.Domain.DomainEntities
{
    public class EditTradeModel
    {
        public string Id { get; set; }

        public string ExecutionAccountId { get; set; }

        public string MarketId { get; set; }

        public string MarketName { get; set; }

        public DateTime? OpenDateTimeUtc { get; set; }

        public decimal? OpenPrice { get; set; }

        /// <summary>
        /// Quantity is not nullable, unlike the prices, so an unset model reads 0 here instead of
        /// null.
        /// </summary>
        public decimal Quantity { get; set; }

        public string CurrencyCode { get; set; }

        public EnuTradeStatus TradeStatus { get; set; }

        public EnuTradeDirection TradeDirection { get; set; }
        
        public StopModel Stop { get; set; }
        
        public LimitModel Limit { get; set; }
        
        public ProductType ProductType { get; set; }

        public decimal? BetPer { get; set; }

        public decimal? QuantityConversionFactor { get; set; }

        public decimal? ProfitOrLoss { get; set; }
    }
}
