namespace Obberio.Domain.Extensions
{
    using System;

    using Obberio.Domain.DomainEntities;
    using Obberio.Domain.Enums;

    /// <summary>
    /// The execution extensions.
    /// </summary>
    public static class ExecutionExtensions
    {
        /// <summary>
        /// The to unrealised pnl.
        /// </summary>
        /// <param name="item">
        /// The item to be used in the Bet Per and Quantity Conversion Factor
        /// </param>
        /// <param name="entryPrice">
        /// The entry price of the trade/order
        /// </param>
        /// <param name="exitPrice">
        /// The live market price where the trade would close
        /// </param>
        /// <returns>
        /// The processed P&L
        /// </returns>
        public static decimal? ToUnrealisedPnl(this IProfitable item, decimal? entryPrice, decimal? exitPrice)
        {
            // A zero exit price is rejected up front because both the sport-bet and the forex
            // branches divide by it.
            if (exitPrice == 0)
            {
                return null;
            }

            // Any missing input yields null rather than a zero P&L, so callers can tell "unknown"
            // from "flat".
            if (item == null || item.BetPer == null || item.QuantityConversionFactor == null || entryPrice == null ||
                exitPrice == null || string.IsNullOrEmpty(item.CurrencyCode))
            {
                return null;
            }

            if (item.ProductType == ProductType.SportBet)
            {
                if (exitPrice == 0)
                {
                    return null;
                }

                if (item.Quantity == null)
                {
                    return null;
                }

                // Sport bets pay entry/exit times the stake, rounded to pennies, minus the stake;
                // e.g. 2.0/1.6 * 10 = 12.50, giving 2.50.
                var numericalValue = (entryPrice.Value / exitPrice.Value) * item.Quantity.Value;
                var realisedPnl = Math.Round(numericalValue, 2);

                return realisedPnl - item.Quantity.Value;
            }

            decimal? priceDisparity;
            decimal? moveInPoints;
            decimal? quantityInContracts;

            //BUY position -> closed in Sell direction; The point is how much the price moved up since the position is still Buy
            // Example ES500/IN position Led 100/100.2 BetPer 0.1 Qty 10 Close data 250 | 250.2
            // Closed Move in points = (250 - 100) / 0.1 = 1500
            //Closed Quantity in contracts = 10 / 10 = 1
            // Closed Price = 1500 * 1 = 1500

            if (item.TradeDirection == EnuTradeDirection.Buy)
            {
                // A buy gains when the price rises; the sell branch below flips the subtraction so
                // a falling price gains.
                priceDisparity = exitPrice - entryPrice;
                moveInPoints = priceDisparity / item.BetPer;
                // Quantity is scaled into contracts; e.g. quantity 10 with factor 10 is 1
                // contract.
                quantityInContracts = item.Quantity / item.QuantityConversionFactor;
                priceDisparity = moveInPoints * quantityInContracts;
            }
            else
            {
                priceDisparity = entryPrice - exitPrice;
                moveInPoints = priceDisparity / item.BetPer;
                quantityInContracts = item.Quantity / item.QuantityConversionFactor;
                priceDisparity = moveInPoints * quantityInContracts;
            }

            // When the market id starts with the account currency, the points value is in the
            // quote currency and is divided by the exit price to convert it; e.g. 150 / 1.25 =
            // 120.
            if (item.ProductType == ProductType.Forex &&
                (item.MarketId.StartsWith(
                     item.CurrencyCode,
                     StringComparison.InvariantCultureIgnoreCase)))
            {
                if (exitPrice == 0)
                {
                    return null;
                }

                priceDisparity = priceDisparity / exitPrice;
            }

            if (priceDisparity == null)
            {
                return null;
            }

            // Rounding to two places happens only at the end so intermediate division keeps full
            // precision.
            var rawValue = Math.Round(priceDisparity.Value, 2);
            return rawValue;
        }

        /// <summary>
        /// The is open.
        /// </summary>
        /// <param name="model">
        /// The model.
        /// </param>
        /// <returns>
        /// The value indicates if the market has been opened
        /// </returns>
        public static bool IsOpen(this MarketDetailModel model)
        {
            // Round-the-clock markets skip the weekend and session checks entirely.
            if (model.IsMarket24H)
            {
                return true;
            }

            // All checks use UTC, so StartTrading and EndTrading must be UTC times of day.
            var currentDay = DateTime.UtcNow.DayOfWeek;
            if (currentDay == DayOfWeek.Saturday || currentDay == DayOfWeek.Sunday)
            {
                return false;
            }

            // A market with no configured session is treated as open on weekdays.
            if (!model.StartTrading.HasValue || !model.EndTrading.HasValue)
            {
                return true;
            }

            // An end before the start means the session crosses midnight, e.g. 22:00 to 06:00, so
            // either side of midnight counts as open.
            if (model.EndTrading.Value < model.StartTrading.Value)
            {
                return DateTime.UtcNow.TimeOfDay >= model.StartTrading.Value || DateTime.UtcNow.TimeOfDay <= model.EndTrading.Value;
            }

            return DateTime.UtcNow.TimeOfDay >= model.StartTrading.Value && DateTime.UtcNow.TimeOfDay <= model.EndTrading.Value;
        }
    }
}
