/*
 * Identifies a market to price: its id and execution provider.
 */
namespace Obberio.UI.Models;

public class PriceRequestModel
{
    public string MarketId { get; set; }
    public string ExecutionProvider { get; set; }
}
