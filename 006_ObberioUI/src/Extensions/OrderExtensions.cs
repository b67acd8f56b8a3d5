/*
 * Checks an order's trigger price against the current market price. It returns a localized error
 * message for the first rule broken, or null when the order is valid.
 */
using Obberio.Domain.Enums;
using Obberio.UI.Resources.Localization;

namespace Obberio.UI.Extensions;

public static class OrderExtensions
{
    public static string Validate(this OrderType? orderType, TradeDirection tradeDirection, decimal? orderPrice, decimal? currentPrice)
    {
        // A missing type is reported before a missing price.
        if (orderType == null)
        {
            return AppResources.OrderValidation_MissingOrderType;
        }

        if (orderPrice == null)
        {
            return AppResources.OrderValidation_MissingTriggerPrice;
        }

        //  (Buy:Stop & Order less than current price)
        if (tradeDirection == TradeDirection.Buy && orderType == OrderType.Stop && orderPrice < currentPrice)
        {
            return AppResources.OrderValidation_InvalidBuyStopTriggerPrice;
        }

        //  (Buy:Limit & Order greater than current price)
        if (tradeDirection == TradeDirection.Buy && orderType == OrderType.Limit && orderPrice > currentPrice)
        {
            return AppResources.OrderValidation_InvalidBuyLimitTriggerPrice;
        }

        //  (Sell:Stop & Order greater than current price)
        if (tradeDirection == TradeDirection.Sell && orderType == OrderType.Stop && orderPrice > currentPrice)
        {
            return AppResources.OrderValidation_InvalidSellStopTriggerPrice;
        }

        //  (Sell:Limit & Order less than current price)
        if (tradeDirection == TradeDirection.Sell && orderType == OrderType.Limit && orderPrice < currentPrice)
        {
            return AppResources.OrderValidation_InvalidSellLimitTriggerPrice;
        }

        // A null currentPrice makes every lifted comparison false, so only type and price are
        // required, and equal prices also pass. For example, a Buy Stop at 95 with current price
        // 100 fails above, while at 105 it reaches here.
        return null;
    }
}
