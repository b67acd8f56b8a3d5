/*
 * Chooses the execution bootstrapper for a vendor string, building a new one on every call.
 */
using System;
using Obberio.Domain.Execution;
using Obberio.Execution.MT4;
using Obberio.Execution.MT5;

namespace Obberio.UI.Core.Bootstrapper
{
    public static class ExecutionBootstrapperFactory
    {
        public static IExecutionBootstapper GetExecutionBootstrapper(string executionProviderVendor)
        {
            // Matching is exact and case-sensitive: "mt4", an unknown code or null all fall to
            // default and throw NotSupportedException.
            switch (executionProviderVendor)
            {
                case "MT4":
                    return new MT4ExecutionBootstrapper();

                case "MT5":
                    return new MT5ExecutionBootstrapper();

                default:
                    throw new NotSupportedException(
                        $"Execution API vendor {executionProviderVendor} not supported");
            }
        }
    }
}
