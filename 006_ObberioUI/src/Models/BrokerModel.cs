/*
 * Plain data holder describing a broker: its code and name, related web addresses, its execution
 * providers and an optional admin fee.
 */
namespace Obberio.UI.Models;

public class BrokerModel
{
    public string BrokerCode { get; set; }
    public string BrokerName { get; set; }
    public string SignUpUrl { get; set; }
    public string AccountUrl { get; set; }
    public string SuitabilityUrl { get; set; }
    public string SupportUrl { get; set; }
    public string FeeUrl { get; set; }
    public string IBUrl { get; set; }
    public string LPOAUrl { get; set; }
    public IEnumerable<ExecutionProviderModel> ExecutionProviders { get; set; }
    public decimal? AdminFee { get; set; }
}
