/*
 * Exposes the MT5 connection manager as an execution service. The enable flag gates support, and
 * support together with a connected client defines the connected state. Start and Stop run connect
 * and disconnect on the thread pool.
 */
using Obberio.Infrastructure.Execution;

namespace Obberio.Execution.MT5.Services;

internal class ExecutionServiceManager : IExecutionServiceManager, Obberio.Domain.IExecutionServiceManager
{
    private readonly ApiConnectionManager apiConnectionManager;

    public bool IsEnabled { get; set; }

    public bool IsSupported => IsEnabled && !apiConnectionManager.IsNotSupported;

    public bool IsConnected => IsSupported && apiConnectionManager.GetClient(false)?.Connected == true;

    public ExecutionServiceManager(ApiConnectionManager apiConnectionManager)
    {
        this.apiConnectionManager = apiConnectionManager;
    }

    public async Task Start()
    {
        // Task.Run moves Connect onto a thread-pool thread, so the caller awaits it instead of
        // running it inline.
        await Task.Run(() => apiConnectionManager.Connect()).ConfigureAwait(false);
    }

    public async Task Stop()
    {
        await Task.Run(() => apiConnectionManager.Disconnect()).ConfigureAwait(false);
    }
}
