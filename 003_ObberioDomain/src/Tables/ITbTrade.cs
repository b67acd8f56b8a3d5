/*
 * Defines the read-write shape of a trade record. It holds account, market and currency
 * identifiers, direction, position and status, and nullable buy, sell, open and close prices with
 * their times. It also holds copy-trade details, order expiry and cancellation data, links to
 * related orders and trades, and social counters.
 */
using System;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;

namespace Obberio.Domain.Tables
{
    public interface ITbTrade
    {
        #region C. Properties

        string TradeId { get; set; }

        string TradingAccountId { get; set; }

        string MarketId { get; set; }

        string MarketName { get; set; }

        EnuTradeDirection TradeDirection { get; set; }

        EnuTradePosition TradePosition { get; set; }

        string CurrencyCode { get; set; }

        string PriceId { get; set; }

        decimal? BuyPrice { get; set; }

        decimal? SellPrice { get; set; }

        EnuTradeStatus TradeStatus { get; set; }

        decimal? OpenPrice { get; set; }

        decimal? Margin { get; set; }

        /// <summary>
        /// Open and close times are nullable, so a trade that hasn't been opened or closed can
        /// leave them null.
        /// </summary>
        DateTime? OpenDateTimeUtc { get; set; }

        decimal? ClosePrice { get; set; }

        DateTime? CloseDateTimeUtc { get; set; }

        /// <summary>
        /// CopyCount and CopiedCopyCount are separate non-nullable ints, and nothing here keeps
        /// them consistent with each other.
        /// </summary>
        int CopyCount { get; set; }

        int CopiedCopyCount { get; set; }

        string CopyTradeId { get; set; }

        string CopyUserId { get; set; }

        string CopyFirstName { get; set; }

        string CopyLastName { get; set; }

        decimal? QuantityConversionFactor { get; set; }

        decimal? BetPer { get; set; }

        DateTime? OrderTimestamp { get; set; }

        /// <summary>
        /// OrderExpiry is a nullable int kept apart from OrderExpiryTimestamp, and the interface
        /// doesn't link the two values.
        /// </summary>
        int? OrderExpiry { get; set; }

        DateTime? OrderExpiryTimestamp { get; set; }

        DateTime? OrderCancelledTimestamp { get; set; }

        bool IsDemo { get; set; }

        string LinkedOrderId { get; set; }

        string LinkedTradeId { get; set; }

        string ExecutionProvider { get; set; }

        ProductType ProductType { get; set; }

        /// <summary>
        /// The comment, inverse and like counters aren't nullable, so each defaults to 0 rather
        /// than null.
        /// </summary>
        int CommentCount { get; set; }

        int InverseCount { get; set; }

        int LikeCount { get; set; }

        #endregion
    }
}
