using System;
using Obberio.Infrastructure.Execution;
// using Obberio.Execution.MT4; (with MT4ExecutionBootstrapper)
// using Obberio.Execution.MT5; (with MT5ExecutionBootstrapper)

namespace Obberio.UI.Core.Bootstrapper
{
    public static class ExecutionBootstrapperFactory
    {
        public static IExecutionBootstapper GetExecutionBootstrapper(string executionProviderVendor)
        {
            switch (executionProviderVendor)
            {
                // The MT4 and MT5 cases come back once 002 and 004 hold their bootstrappers.
                // case "MT4":
                //     return new MT4ExecutionBootstrapper();

                // case "MT5":
                //     return new MT5ExecutionBootstrapper();

                default:
                    throw new NotSupportedException(
                        $"Execution API vendor {executionProviderVendor} not supported");
            }
        }
    }
}
