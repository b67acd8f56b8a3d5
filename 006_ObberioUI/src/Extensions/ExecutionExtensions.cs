/*
 * Stops the running execution service when an execution provider is configured. It resolves both
 * services from the container and ignores every failure, so callers cannot tell whether a stop
 * happened.
 */
using System;
using System.Threading.Tasks;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Execution;
using Obberio.Infrastructure.IOC;

namespace Obberio.UI.Extensions;

public static class ExecutionExtensions
{
    public static async Task ClearCurrentExecutionSetup(this IContainerService containerService)
    {
        try
        {
            var execution = containerService.Resolve<IExecutionSettings>();
            if (string.IsNullOrWhiteSpace(execution?.GetExecutionProvider()))
            {
                return;
            }

            var executionManager = containerService.Resolve<IExecutionServiceManager>();
            // A missing manager and a null task from Stop both leave stopExecution null, which
            // skips the await.
            var stopExecution = executionManager?.Stop();
            if (stopExecution != null)
            {
                await stopExecution.ConfigureAwait(false);
            }
        }
        catch (Exception)
        {
            // swallow
        }
    }
}
