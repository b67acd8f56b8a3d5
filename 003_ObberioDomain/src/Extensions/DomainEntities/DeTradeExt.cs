/*
 * Maps a DeTrade domain entity onto a new TbTrade table row owned by the given user. Most fields
 * are copied across by name. Part-closed trades get a composite trade id built from their close
 * time, so the row's id differs from the trade it came from.
 */
namespace Obberio.Domain.Extensions.DomainEntities
{
    using Obberio.Domain.DomainEntities;
    using Obberio.Domain.Tables;

    /// <summary>
    /// The trade extensions.
    /// </summary>
    public static class DeTradeExt
    {
        /// <summary>
        /// The to tb trade.
        /// </summary>
        /// <param name="val">
        /// The val.
        /// </param>
        /// <param name="tradeOwnerId">
        /// The trade owner id.
        /// </param>
        /// <returns>
        /// The <see cref="TbTrade"/>.
        /// </returns>
        public static TbTrade ToTbTrade(this DeTrade val, string tradeOwnerId)
        {
            // A null trade maps to null instead of throwing, so callers can pass optional trades
            // straight through.
            if (val == null)
            {
                return null;
            }

            // Only PartClosed trades get the composite id: the close time in round-trip "o"
            // format, an underscore, then the original id. For example, trade "T1" becomes "<ISO
            // 8601 UTC close time>_T1". This branch needs CloseDateTimeUtc to be set, because
            // .Value throws when it is null.
            var tradeId = val.TradeStatus != Enums.EnuTradeStatus.PartClosed
                              ? val.TradeId
                              : $"{val.CloseDateTimeUtc.Value:o}_{val.TradeId}";

            // OrderExpiry is stored as its underlying int, with null preserved.
            // TriggeredExternalId is stored as LinkedOrderId. Stop, Limit, order stop and limit
            // values, current price and profit, realised figures and the closing quantity are not
            // carried onto the row.
            var trade = new TbTrade
                            {
                                OrderTimestamp = val.OrderTimestamp,
                                OrderExpiry = (int?)val.OrderExpiry,
                                OrderExpiryTimestamp = val.OrderExpiryTimestamp,
                                OrderCancelledTimestamp = val.OrderCancelledTimestamp,
                                QuantityConversionFactor = val.QuantityConversionFactor,
                                BetPer = val.BetPer,
                                CurrencyCode = val.CurrencyCode,
                                LinkedOrderId = val.TriggeredExternalId,
                                CopyCount = val.CopyCount,
                                CopiedCopyCount = val.CopiedCopyCount,
                                ProductType = val.ProductType,
                                TradeId = tradeId,
                                UserId = tradeOwnerId,
                                OpenPrice = val.OpenPrice,
                                TradingAccountId = val.TradingAccountId,
                                MarketId = val.MarketId,
                                MarketName = val.MarketName,
                                TradeDirection = val.TradeDirection,
                                TradePosition = val.TradePosition,
                                PriceId = val.PriceId,
                                BuyPrice = val.BuyPrice,
                                SellPrice = val.SellPrice,
                                TradeStatus = val.TradeStatus,
                                Margin = val.Margin,
                                OpenDateTimeUtc = val.OpenDateTimeUtc,
                                ClosePrice = val.ClosePrice,
                                CloseDateTimeUtc = val.CloseDateTimeUtc,
                                CopyTradeId = val.CopyTradeId,
                                CopyUserId = val.CopyUserId,
                                CopyFirstName = val.CopyFirstName,
                                CopyLastName = val.CopyLastName,
                                IsDemo = val.IsDemo,
                                ExecutionProvider = val.ExecutionProvider,
                                CommentCount = val.CommentCount,
                                InverseCount = val.InverseCount,
                                LikeCount = val.LikeCount
                            };
            return trade;
        }
    }
}
