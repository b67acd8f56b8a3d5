namespace Obberio.UI.Commands;

/// <summary>
/// A broker trade server as api/servers/{code} returns it: the address the execution provider connects to
/// and the vendor (MT4, MT5) whose bootstrapper serves it.
/// </summary>
public class ServerModel
{
    public string Uri { get; set; }
    public string Vendor { get; set; }
}
