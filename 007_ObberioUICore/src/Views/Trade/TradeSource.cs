/*
 * Holds display data about an existing trade, such as profit or loss, price texts, direction
 * flags, prices and status, which MarketTradeNavParameter carries in its TradeSource property.
 */
using Obberio.Domain.Enums;

namespace Obberio.UI.Core.Views.Trade
{
    public class TradeSource
    {
        public bool IsCopyOrInverse { get; set; } = false;

        public decimal? ProfitOrLoss { get; set; }

        public string EntryPriceText { get; set; }

        public string LiveOrClosePriceText { get; set; }

        /// <summary>
        /// IsBuy and IsSell are separate flags, and nothing here keeps them exclusive.
        /// </summary>
        public bool IsBuy { get; set; }

        public bool IsSell { get; set; }

        public decimal? Quantity { get; set; }

        public decimal? OpenPrice { get; set; }

        public string CurrentPriceDisplay { get; set; }

        public decimal? StopPrice { get; set; }

        public decimal? LimitPrice { get; set; }

        public string Status { get; set; }
    }
}
