/*
 * Plain data holder for one market's buy and sell prices from an execution provider at a
 * timestamp, with optional sizing factors.
 */
namespace Obberio.UI.Models;

public class PriceUpdateModel
{
    public string MarketId { get; set; }
    public string ExecutionProvider { get; set; }
    public decimal BuyPrice { get; set; }
    public decimal SellPrice { get; set; }
    public DateTime Timestamp { get; set; }
    public decimal? QuantityConversionFactor { get; set; }
    public decimal? BetPer { get; set; }
    public string CurrencyCode { get; set; }
}
