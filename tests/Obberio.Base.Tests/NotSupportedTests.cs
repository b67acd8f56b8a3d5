/*
 * Runs the not-supported bootstrapper in a bare container, then starts the resolved service
 * manager. It expects the manager to report unsupported and disconnected, and a second resolve to
 * return the same instance.
 */
using System.Threading.Tasks;
using Obberio.Domain.Queries;
using Obberio.Execution.NotSupported;
using Obberio.Infrastructure.Execution;
using Unity;
using Xunit;

namespace Obberio.Base.Tests
{
    public class NotSupportedTests
    {
        [Fact]
        public async Task BootstrapperRegistersAServiceManagerThatReportsNotSupported()
        {
            var container = new UnityContainer();
            new NotSupportedExecutionBootstrapper().Bootstrap(container);

            var manager = container.Resolve<IExecutionServiceManager>();
            await manager.Start();
            Assert.False(manager.IsSupported);
            Assert.False(manager.IsConnected);
            Assert.Same(manager, container.Resolve<IExecutionServiceManager>());
        }
    }
}
