namespace Obberio.UI.Core.Views.Order
{
    /// <summary>
    /// The latest sell and buy prices of a market for the price panel, shown to the market's
    /// decimal places.
    /// </summary>
    public class MarketPriceSummaryViewModel
    {
        public int DecimalPlaces { get; set; }

        public string PriceId { get; set; }

        public decimal? BuyPrice { get; set; }

        public decimal? SellPrice { get; set; }
    }
}
