/*
 * Presents the quote connection manager as an execution service. Support and connection state
 * combine an enable flag with the manager's own flags, and Start and Stop run Connect and
 * Disconnect on the thread pool so callers can await them.
 */
using Obberio.Infrastructure.Execution;

namespace Obberio.Execution.MT4.Services;

internal class ExecutionServiceManager(QuoteConnectionManager quoteConnectionManager) : IExecutionServiceManager, Obberio.Domain.IExecutionServiceManager
{
    private readonly QuoteConnectionManager quoteConnectionManager = quoteConnectionManager;

    public bool IsSupported => this.IsEnabled && !this.quoteConnectionManager.IsNotSupported;
    
    /// <summary>
    /// A null client compares as false here, so it reads as not connected.
    /// </summary>
    public bool IsConnected => this.IsSupported && this.quoteConnectionManager.GetClient()?.Connected == true;

    public bool IsEnabled { get; set; } = false;
    
    public async Task Start()
    {
        await Task.Run(this.quoteConnectionManager.Connect).ConfigureAwait(false);
    }

    public async Task Stop()
    {
        await Task.Run(this.quoteConnectionManager.Disconnect).ConfigureAwait(false);
    }
}
