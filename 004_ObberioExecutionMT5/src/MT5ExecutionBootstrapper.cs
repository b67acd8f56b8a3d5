/*
 * Fills a Unity container with the MT5 implementations of the domain's queries, streams and
 * commands. The client factory, connection manager, service manager, category price stream and
 * trade stream are one instance each per container. Everything else is rebuilt on each resolve, so
 * it shares state only through those singletons. One example is the ApiConnectionManager, which
 * the commands, queries and streams shown take in their constructors.
 */
using Obberio.Domain;
using Obberio.Domain.Commands;
using Obberio.Domain.Queries;
using Obberio.Domain.Rpc;
using Obberio.Execution.MT5.Commands;
using Obberio.Execution.MT5.Queries;
using Obberio.Execution.MT5.Services;
using Obberio.Execution.MT5.Stream;
using Obberio.Domain.Streaming;
using Obberio.Infrastructure.Execution;
using Unity;
using IExecutionServiceManager = Obberio.Infrastructure.Execution.IExecutionServiceManager;

namespace Obberio.Execution.MT5
{
    /// <summary>
    /// Registers the MT5 execution: one shared client factory, connection manager, service manager and
    /// category price stream, and a new query or command on each resolve.
    /// </summary>
    public class MT5ExecutionBootstrapper : IExecutionBootstapper, Obberio.Domain.Execution.IExecutionBootstapper
    {
        public void Bootstrap(IUnityContainer container)
        {
            container.RegisterSingleton<ApiClientFactory>();
            container.RegisterSingleton<ApiConnectionManager>();

            container.RegisterSingleton<ExecutionServiceManager>();
            // Both factories hand back the concrete singleton, so the infrastructure and domain
            // service-manager interfaces reach one instance. The alias at the top makes the bare
            // name here the infrastructure interface; without it, the two imported namespaces
            // would make the name ambiguous.
            container.RegisterFactory<IExecutionServiceManager>(c => c.Resolve<ExecutionServiceManager>());
            container.RegisterFactory<Obberio.Domain.IExecutionServiceManager>(c => c.Resolve<ExecutionServiceManager>());

            container.RegisterSingleton<ICategoryPriceStream, CategoryPriceStream>();
            container.RegisterSingleton<ITradeStream, TradeStream>();

            container.RegisterType<IAccountQuery, AccountQuery>();
            container.RegisterType<ICategoryQuery, CategoryQuery>();
            container.RegisterType<IMarketCategoryQuery, MarketCategoryQuery>();
            container.RegisterType<IMarketDetailQuery, MarketDetailQuery>();
            container.RegisterType<IMarketMatchesQuery, MarketMatchesQuery>();
            container.RegisterType<IMarketSearchQuery, MarketSearchQuery>();
            container.RegisterType<IOpenPositionQuery, OpenPositionsQuery>();
            container.RegisterType<IWatchlistQuery, WatchlistQuery>();
            container.RegisterType<IFundsRequiredQuery, FundsRequiredQuery>();
            // Transient like the other queries. ClosedPositionsQuery takes IOrderHistoryQuery, so
            // each one gets its own history query from this registration.
            container.RegisterType<IOrderHistoryQuery, OrderHistoryQuery>();
            container.RegisterType<IOrderPositionQuery, PendingOrdersQuery>();
            container.RegisterType<IClosedPositionQuery, ClosedPositionsQuery>();
            container.RegisterType<IPriceHistoryQuery, PriceHistoryQuery>();
            // AccountResourcesStream takes this service and calls it on every sampled change,
            // through a new service instance per stream.
            container.RegisterType<IAccountResourcesService, AccountResourcesService>();
            container.RegisterType<IAccountResourcesStream, AccountResourcesStream>();
            container.RegisterType<IPriceStream, PriceStream>();
            container.RegisterType<ICurrencyProvider, CurrencyProvider>();

            container.RegisterType<ICloseTradeCommand, CloseTradeInstructionCommand>();
            container.RegisterType<IEditOrderCommand, EditOrderInstructionCommand>();
            container.RegisterType<IOpenTradeCommand, OpenTradeInstructionCommand>();
            container.RegisterType<ICreateOrderCommand, CreateOrderInstructionCommand>();
            container.RegisterType<IEditTradeCommand, EditTradeInstructionCommand>();
            container.RegisterType<ICancelOrderCommand, CancelOrderInstructionCommand>();
            container.RegisterType<IAddRemoveMarketToWatchlistCommand, AddRemoveMarketToWatchlistCommand>();
            container.RegisterType<ICreateWatchlistCommand, AddRemoveMarketToWatchlistCommand>();
        }
    }
}
