/*
 * Streams MT5 account resources by asking IAccountResourcesService for a fresh snapshot once the
 * connection is up, then again on each sampled tick or order update. The figures themselves come
 * from the service.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Rpc;
using Obberio.Domain.Streaming;
using Obberio.Execution.MT5.Services;

namespace Obberio.Execution.MT5.Stream
{
    /// <summary>
    /// The account resources once the connection is up, then again at most once a second while
    /// ticks or order updates move them.
    /// </summary>
    class AccountResourcesStream : IAccountResourcesStream
    {
        private readonly ApiConnectionManager apiConnectionManager;
        private readonly IAccountResourcesService accountResourcesService;

        public AccountResourcesStream(ApiConnectionManager apiConnectionManager, IAccountResourcesService accountResourcesService)
        {
            this.apiConnectionManager = apiConnectionManager;
            this.accountResourcesService = accountResourcesService;
        }

        public IObservable<AccountResourcesModel> Subscribe()
        {
            // Sample passes at most one signal per second, so a burst of ticks causes only one
            // service call.
            var changes = apiConnectionManager.Quotes.Select(_ => Unit.Default)
                .Merge(apiConnectionManager.OrderUpdated.Select(_ => Unit.Default))
                .Sample(TimeSpan.FromSeconds(1));

            // SelectMany starts a call for each signal without waiting for the previous one, so
            // snapshots are emitted in the order the calls finish.
            return Observable.FromAsync(apiConnectionManager.WaitForConnection)
                .SelectMany(_ => Observable.Return(Unit.Default).Concat(changes))
                .SelectMany(_ => accountResourcesService.GetAsync());
        }
    }
}
