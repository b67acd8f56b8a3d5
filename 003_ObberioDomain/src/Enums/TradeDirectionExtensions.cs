namespace Obberio.Domain.Enums
{
    /// <summary>
    /// The trade direction extensions.
    /// </summary>
    public static class TradeDirectionExtensions
    {
        /// <summary>
        /// The to opposite.
        /// </summary>
        /// <param name="direction">
        /// The direction.
        /// </param>
        /// <returns>
        /// The <see cref="EnuTradeDirection"/>.
        /// </returns>
        public static EnuTradeDirection ToOpposite(this EnuTradeDirection direction)
        {
            // Any value other than Buy maps to Buy, so only Buy becomes Sell.
            return direction == EnuTradeDirection.Buy ? EnuTradeDirection.Sell : EnuTradeDirection.Buy;
        }
    }
}
