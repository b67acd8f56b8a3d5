/*
 * A plain, mutable pair of a UTC close time and an integer value.
 */
namespace Obberio.UI.Views.Profile
{
    public class ChartTradeData
    {
        public DateTime TradeCloseTimeUtc { get; set; }

        public int Value { get; set; }
    }
}
