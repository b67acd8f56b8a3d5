/*
 * Reports execution as unsupported and never connected. Start and Stop finish at once without
 * doing anything, and IsEnabled only keeps whatever value is set.
 */
using Obberio.Infrastructure.Execution;
using System.Threading.Tasks;

namespace Obberio.Execution.NotSupported
{
    public class ExecutionServiceManager : IExecutionServiceManager
    {
        public bool IsSupported => false;

        public bool IsConnected => false;

        public bool IsEnabled { get; set; }

        public Task Start()
        {
            return Task.CompletedTask;
        }

        public Task Stop()
        {
            return Task.CompletedTask;
        }
    }
}
