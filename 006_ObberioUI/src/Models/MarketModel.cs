/*
 * A market identified by external id and execution provider, with name, currency code and BetPer.
 */
namespace Obberio.UI.Models;

public class MarketModel
{
    public string MarketName { get; set; }
    public string CurrencyCode { get; set; }
    public string ExternalId { get; set; }
    public decimal BetPer { get; set; }
    public string ExecutionProvider { get; set; }
}
