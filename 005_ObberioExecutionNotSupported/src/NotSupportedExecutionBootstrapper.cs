/*
 * Wires the not-supported execution implementations into a Unity container.
 */
using Obberio.Domain.Queries;
using Obberio.Domain.Streaming;
using Obberio.Infrastructure.Execution;
using Unity;

namespace Obberio.Execution.NotSupported
{
    public class NotSupportedExecutionBootstrapper : IExecutionBootstapper
    {
        public void Bootstrap(IUnityContainer container)
        {
            // The manager and both streams are registered as singletons, so every resolve shares
            // one instance.
            container.RegisterSingleton<IExecutionServiceManager, ExecutionServiceManager>();

            container.RegisterSingleton<ITradeStream, TradeStream>();

            container.RegisterSingleton<IAccountStream, AccountStream>();

            // The queries have no singleton lifetime, so each resolve builds a new object.
            // AccountQuery gets its settings from the container at that time.
            container.RegisterType<IClosedPositionQuery, ClosedPositionQuery>();

            container.RegisterType<IAccountQuery, AccountQuery>();
        }
    }
}
