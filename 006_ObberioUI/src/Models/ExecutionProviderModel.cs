/*
 * Plain data holder for an execution provider: code, vendor, URL, owning broker code and name.
 */
namespace Obberio.UI.Models;

public class ExecutionProviderModel
{
    public string ExecutionProviderCode { get; set; }
    public string ExecutionProviderVendor { get; set; }
    public string ExecutionProviderUrl { get; set; }
    public string BrokerCode { get; set; }
    public string Name {get;set;}
}
