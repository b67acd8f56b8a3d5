using System.ComponentModel;
using PropertyChanged;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.Domain.Extensions;

namespace Obberio.UI.Core.Views.Positions
{
    /// <summary>
    /// Fody raises PropertyChanged for the computed properties too, so ProfitOrLoss refreshes
    /// whenever the profit or status it reads change.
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
        /// The price the trade would close at, as the trade's model gives it (the broker's stream
        /// sets it; else the sell price for a buy and the buy price for a sell).
        /// </summary>
        public decimal? CurrentPrice { get; set; }

        public decimal? Quantity { get; set; }

        public decimal? SellPrice { get; set; }

        public decimal? BuyPrice { get; set; }

        public decimal? BetPer { get; set; }

        public decimal? QuantityConversionFactor { get; set; }

        public decimal? StopPrice { get; set; }

        public decimal? LimitPrice { get; set; }

        /// <summary>
        /// Orders report null instead of a profit or loss; a trade reports the one its model gives
        /// (the broker's).
        /// </summary>
        public decimal? ProfitOrLoss
        {
            get => !this.IsOrder ? this.profitOrLoss : null;
            set => this.profitOrLoss = value;
        }

        private decimal? profitOrLoss;

        /// <summary>
        /// Any status other than these three counts as a trade and gets a profit or loss.
        /// </summary>
        public bool IsOrder => this.TradeStatus == EnuTradeStatus.LimitOrder || this.TradeStatus == EnuTradeStatus.PendingOrder || this.TradeStatus == EnuTradeStatus.StopOrder;

        public bool IsCurrentUser { get; set; }

        public bool IsNotCurrentUser => !this.IsCurrentUser;
    }
}
