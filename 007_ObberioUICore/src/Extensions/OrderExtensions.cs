using Obberio.Domain.Enums;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Extensions
{
    public static class OrderExtensions
    {
        /// <summary>
        /// Returns the message telling what is wrong with an order's type and trigger price, or
        /// null when they are acceptable. A buy is judged against the buy price and a sell against
        /// the sell price: a buy stop or sell limit must be at or above it, a buy limit or sell
        /// stop at or below it.
        /// </summary>
        public static string Validate(this OrderType? orderType, EnuTradeDirection tradeDirection, decimal? orderPrice, decimal? sellPrice, decimal? buyPrice)
        {
            if (orderType == null)
            {
                return Resources.OrderValidation_MissingOrderType;
            }

            if (orderPrice == null)
            {
                return Resources.OrderValidation_MissingTriggerPrice;
            }

            var buy = tradeDirection == EnuTradeDirection.Buy;
            var currentPrice = buy ? buyPrice : sellPrice;

            if (buy && orderType == OrderType.Stop && orderPrice < currentPrice)
            {
                return Resources.OrderValidation_InvalidBuyStopTriggerPrice;
            }

            if (buy && orderType == OrderType.Limit && orderPrice > currentPrice)
            {
                return Resources.OrderValidation_InvalidBuyLimitTriggerPrice;
            }

            if (!buy && orderType == OrderType.Stop && orderPrice > currentPrice)
            {
                return Resources.OrderValidation_InvalidSellStopTriggerPrice;
            }

            if (!buy && orderType == OrderType.Limit && orderPrice < currentPrice)
            {
                return Resources.OrderValidation_InvalidSellLimitTriggerPrice;
            }

            return null;
        }
    }
}
