using System.ComponentModel;
using PropertyChanged;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.Extensions;

namespace Obberio.UI.Core.Views.Positions
{
    /// <summary>
    /// Fody raises PropertyChanged for the computed properties too, so CurrentPrice and
    /// ProfitOrLoss refresh whenever the prices or status they read change.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class TradeItemViewModel : IProfitable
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

        public System.DateTime? OpenTimestamp { get; set; }

        public System.DateTime? CloseTimestamp { get; set; }

        public decimal? OpenPrice { get; set; }

        /// <summary>
        /// Bearish trades are valued at the sell price; every other direction uses the buy price.
        /// </summary>
        public decimal? CurrentPrice => TradeDirection == EnuTradeDirection.Bearish ? this.SellPrice : this.BuyPrice;

        public decimal? Quantity { get; set; }

        public decimal? SellPrice { get; set; }

        public decimal? BuyPrice { get; set; }

        public decimal? BetPer { get; set; }

        public decimal? QuantityConversionFactor { get; set; }

        public decimal? StopPrice { get; set; }

        public decimal? LimitPrice { get; set; }

        /// <summary>
        /// Orders report null instead of a profit or loss.
        /// </summary>
        public decimal? ProfitOrLoss => !this.IsOrder ? this.ToUnrealisedPnl(this.OpenPrice, this.CurrentPrice) : null;

        /// <summary>
        /// Any status other than these three counts as a trade and gets a profit or loss.
        /// </summary>
        public bool IsOrder => this.TradeStatus == EnuTradeStatus.LimitOrder || this.TradeStatus == EnuTradeStatus.PendingOrder || this.TradeStatus == EnuTradeStatus.StopOrder;

        public bool IsCurrentUser { get; set; }

        public bool IsNotCurrentUser => !this.IsCurrentUser;
    }
}
