namespace Obberio.Domain.Enums
{
    /// <summary>
    /// The trade activity type extensions.
    /// </summary>
    public static class TradeActivityTypeExtensions
    {
        /// <summary>
        /// The is closing trade.
        /// </summary>
        /// <param name="activityType">
        /// The activity type.
        /// </param>
        /// <returns>
        /// The value indicates if the trade has been closed; otherwise false
        /// </returns>
        public static bool IsClosingTrade(this TradeActivityType activityType)
        {
            // Adding a new activity type that ends a trade requires listing it here; unlisted
            // types count as non-closing.
            switch (activityType)
            {
                case TradeActivityType.Close:
                case TradeActivityType.HitLimit:
                case TradeActivityType.HitStop:
                case TradeActivityType.PartClosed:
                case TradeActivityType.MarginCallClosed:
                case TradeActivityType.MarketExpiryClosed:
                    return true;
                default:
                    return false;
            }
        }
    }
}
