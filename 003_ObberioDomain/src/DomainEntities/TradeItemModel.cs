using System;

namespace Obberio.Domain.DomainEntities
{
    using Extensions;

    using Obberio.Domain.Enums;

    /// <summary>
    /// A trade shown in a feed, which may belong to another user.
    /// </summary>
    public class TradeItemModel : IProfitable
    {
        public string UserId { get; set; }

        public string Id { get; set; }

        public string ExecutionProvider { get; set; }

        public ProductType ProductType { get; set; }

        public string CurrencyCode { get; set; }

        public string MarketId { get; set; }

        public string MarketName { get; set; }

        public EnuTradeDirection TradeDirection { get; set; }

        public EnuTradeStatus TradeStatus { get; set; }

        public DateTime? OpenTimestamp { get; set; }

        public decimal? OpenPrice { get; set; }

        public decimal? CurrentPrice
        {
            // A long position closes at the sell price and a short one at the buy price. For
            // example, with Buy 101 and Sell 100, a Buy trade reads 100. The value is null when
            // that side has no price. A price set directly, as a broker's stream does, wins.
            get { return this.currentPrice ?? (this.TradeDirection == EnuTradeDirection.Buy ? this.SellPrice : this.BuyPrice); }
            set { this.currentPrice = value; }
        }

        private decimal? currentPrice;

        public DateTime? CloseTimestamp { get; set; }

        public decimal? ClosePrice { get; set; }

        public decimal? Quantity { get; set; }

        public decimal? SellPrice { get; set; }

        public decimal? BuyPrice { get; set; }

        public decimal? BetPer { get; set; }

        public decimal? QuantityConversionFactor { get; set; }

        public decimal? StopPrice { get; set; }

        public decimal? LimitPrice { get; set; }

        public decimal? ProfitOrLoss { get; set; }

        public bool IsCurrentUser { get; set; }

        public string CloseId { get; set; }

        public bool IsOrder { get; set; }

        /// <summary>
        /// The negation of IsCurrentUser, kept so it can be bound directly without a converter.
        /// </summary>
        public bool IsNotCurrentUser
        {
            get
            {
                return !this.IsCurrentUser;
            }
        }
    }
}
