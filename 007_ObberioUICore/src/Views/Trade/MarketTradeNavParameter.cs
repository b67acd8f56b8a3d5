/*
 * Carries the data needed to open a market trade page: market and price identifiers, current buy
 * and sell quotes, whether the trade is an order, the requested direction, and optional links to a
 * copied or inversed trade and its source. The constructor fills the core fields, and callers set
 * the rest through properties afterwards. Price picks between the order and open prices based on
 * IsOrder.
 */
using Obberio.Domain.Enums;
using Obberio.UI.Core.Views.UniversalTrade;

namespace Obberio.UI.Core.Views.Trade
{
    public class MarketTradeNavParameter
    {
        public string MarketId { get; set; }

        public string PriceId { get; set; }

        public string FromGroupId { get; set; }

        public string MarketName { get; set; }

        public string CopyTradeId { get; set; }

        public string CopiedExecutionProvider { get; set; }

        public string InverseTradeId { get; set; }

        public string InversedExecutionProvider { get; set; }

        /// <summary>
        /// With IsOrder true, OrderPrice 10 and OpenPrice 12, Price gives 10; with IsOrder false it
        /// gives 12. It is null when the chosen price is unset.
        /// </summary>
        public decimal? Price => IsOrder ? OrderPrice : OpenPrice;

        public decimal? OpenPrice { get; set; }

        public decimal? Quantity { get; set; }
        public decimal? StopPrice { get; set; }
        public decimal? LimitPrice { get; set; }

        public decimal? CurrentBuy { get; set; }

        public decimal? CurrentSell { get; set; }

        public decimal? OrderPrice { get; set; }

        public bool IsOrder { get; set; }

        public bool IsDirectionLocked { get; set; }

        public bool IsMatchedMarket { get; set; }

        public MarketTradePageType MarketTradePageType { get; set; }

        public EnuTradeDirection RequestedTradeDirection { get; set; }

        public TradeItemViewModel SourceTrade { get; set; }

        public TradeSource TradeSource { get; set; }

        public string SourceUserId { get; set; }

        public MarketTradeNavParameter()
        {
        }

        /// <summary>
        /// Leaves the open, order, quantity, stop and limit prices and the source trade null, and
        /// the lock and matched-market flags false. CopyTradeId defaults to an empty string here,
        /// but the parameterless constructor leaves it null.
        /// </summary>
        public MarketTradeNavParameter(
            string marketId,
            MarketTradePageType marketTradePageType,
            decimal? currentBuy,
            decimal? currentSell,
            string priceId,
            string marketName,
            bool isOrder,
            EnuTradeDirection requestedTradeDirection = EnuTradeDirection.NONE,
            string copyTradeId = "")
        {
            MarketId = marketId;
            MarketTradePageType = marketTradePageType;
            CurrentBuy = currentBuy;
            CurrentSell = currentSell;
            PriceId = priceId;
            MarketName = marketName;
            IsOrder = isOrder;
            RequestedTradeDirection = requestedTradeDirection;
            CopyTradeId = copyTradeId;
        }
    }
}
