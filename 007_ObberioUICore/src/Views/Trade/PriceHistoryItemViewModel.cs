using System;

namespace Obberio.UI.Core.Views.Trade
{
    /// <summary>
    /// One candle of the market's chart: its time and open, high, low, close and mid prices.
    /// </summary>
    public class PriceHistoryItemViewModel
    {
        public DateTime BarDate { get; set; }

        public decimal Mid { get; set; }

        public decimal Open { get; set; }

        public decimal High { get; set; }

        public decimal Low { get; set; }

        public decimal Close { get; set; }
    }
}
