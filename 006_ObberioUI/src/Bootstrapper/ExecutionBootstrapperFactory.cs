/*
 * Picks an execution bootstrapper by exact, case-sensitive vendor string. "MT4" and "MT5" get
 * their own bootstrapper, and any other value, null included, gets the not-supported one instead
 * of an error.
 */
using Obberio.Execution.MT4;
using Obberio.Execution.MT5;
using Obberio.Execution.NotSupported;
using Obberio.Infrastructure.Execution;

namespace Obberio.UI.Bootstrapper;

public static class ExecutionBootstrapperFactory
{
    public static IExecutionBootstapper GetExecutionBootstrapper(string executionProviderVendor)
    {
        return executionProviderVendor switch
        {
            "MT4" => new MT4ExecutionBootstrapper(),
            "MT5" => new MT5ExecutionBootstrapper(),
            _ => new NotSupportedExecutionBootstrapper(),
        };
    }
}
