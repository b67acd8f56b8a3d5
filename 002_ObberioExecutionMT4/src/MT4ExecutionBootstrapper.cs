/*
 * Fills a Unity container with the MT4 implementations of the domain's stream, query and command
 * interfaces. Registrations without a lifetime build a new instance on each resolve, so state is
 * shared across callers only through the singletons. The price and account-resource streams take
 * QuoteConnectionManager in their constructors, so every instance of them reads one connection.
 * The factory lambdas run at resolve time, so the order of the registrations here does not matter
 * when resolving.
 */
using Obberio.Domain.Commands;
using Obberio.Domain.Queries;
using Obberio.Domain.Streaming;
using Obberio.Execution.MT4.Commands;
using Obberio.Execution.MT4.Queries;
using Obberio.Execution.MT4.Services;
using Obberio.Execution.MT4.Stream;
using Obberio.Infrastructure.Execution;
using Unity;

namespace Obberio.Execution.MT4
{
    /// <summary>
    /// Registers the MT4 execution: one shared connection manager, service manager and trade stream,
    /// and a new query or command on each resolve.
    /// </summary>
    public class MT4ExecutionBootstrapper : IExecutionBootstapper, Obberio.Domain.Execution.IExecutionBootstapper
    {
        public void Bootstrap(IUnityContainer container)
        {
            // One QuoteConnectionManager per container, so each transient stream that takes it
            // still shares one connection and one feed of ticks and order updates.
            container.RegisterSingleton<QuoteConnectionManager>();

            container.RegisterSingleton<ExecutionServiceManager>();
            // Both service-manager interfaces resolve the concrete singleton instead of mapping to
            // the type, so callers through either interface get the same instance and its state.
            container.RegisterFactory<IExecutionServiceManager>(c => c.Resolve<ExecutionServiceManager>());
            container.RegisterFactory<Obberio.Domain.IExecutionServiceManager>(c => c.Resolve<ExecutionServiceManager>());

            container.RegisterSingleton<ITradeStream, TradeStream>();
            // Transient: each resolve is a new stream object, which is cheap because it keeps only
            // the shared connection manager.
            container.RegisterType<IPriceStream, PriceStream>();
            container.RegisterType<IAccountResourcesStream, AccountResourcesStream>();

            container.RegisterType<IAccountQuery, AccountQuery>();
            container.RegisterType<ICategoryQuery, CategoryQuery>();
            container.RegisterType<IClosedPositionQuery, ClosedPositionsQuery>();
            container.RegisterType<IMarketCategoryQuery, MarketCategoryQuery>();
            container.RegisterType<IMarketDetailQuery, MarketDetailQuery>();
            container.RegisterType<IMarketMatchesQuery, MarketMatchesQuery>();
            container.RegisterType<IMarketSearchQuery, MarketSearchQuery>();
            container.RegisterType<IOpenPositionQuery, OpenPositionQuery>();
            container.RegisterType<IOrderPositionQuery, PendingOrdersQuery>();
            container.RegisterType<IPriceHistoryQuery, PriceHistoryQuery>();

            container.RegisterType<ICancelOrderCommand, CancelOrderInstructionCommand>();
            container.RegisterType<ICloseTradeCommand, CloseTradeInstructionCommand>();
            container.RegisterType<ICreateOrderCommand, CreateOrderInstructionCommand>();
            container.RegisterType<IEditOrderCommand, EditOrderInstructionCommand>();
            container.RegisterType<IEditTradeCommand, EditTradeInstructionCommand>();
            container.RegisterType<IOpenTradeCommand, OpenTradeInstructionCommand>();
            container.RegisterType<IAddRemoveMarketToWatchlistCommand, AddRemoveMarketToWatchlistCommand>();
        }
    }
}
