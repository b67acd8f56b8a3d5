/*
 * Records a trade's close, with the close price and the UTC close time.
 */
using System;

namespace Obberio.Domain.DomainEntities.GroupChat
{
    public class DeTradeCloseUpdate
    {
        public string TradeId { get; set; }

        public decimal ClosePrice { get; set; }
        
        public DateTime CloseDateTimeUtc { get; set; }

        /// <summary>
        /// Leaves TradeId null, ClosePrice at 0 and CloseDateTimeUtc at DateTime.MinValue until
        /// they are set.
        /// </summary>
        public DeTradeCloseUpdate()
        {
        }

        public DeTradeCloseUpdate(string tradeId, decimal closePrice, DateTime closeDateTimeUtc)
        {
            TradeId = tradeId;
            ClosePrice = closePrice;
            CloseDateTimeUtc = closeDateTimeUtc;
        }
    }
}
