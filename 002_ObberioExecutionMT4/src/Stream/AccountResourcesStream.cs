/*
 * Turns the shared MT4 quote connection into a stream of account figures. After waiting for the
 * connection, it reads the client once straight away and then on each sampled tick or order
 * update. Each time it builds a fresh model from the client's account properties, so nothing is
 * cached.
 */
using System.Reactive;
using System.Reactive.Linq;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Streaming;
using Obberio.Execution.MT4.Services;

namespace Obberio.Execution.MT4.Stream;

/// <summary>
/// The account's balance, equity, margin and open profit once the connection is up, then again
/// at most once a second while ticks or order updates move them.
/// </summary>
internal class AccountResourcesStream : IAccountResourcesStream
{
    private readonly QuoteConnectionManager quoteConnectionManager;

    public AccountResourcesStream(QuoteConnectionManager quoteConnectionManager)
    {
        this.quoteConnectionManager = quoteConnectionManager;
    }

    public IObservable<AccountResourcesModel> Subscribe()
    {
        // Sample passes at most one signal per second and none in a quiet second, so a burst of 40
        // ticks within one second costs a single read.
        var changes = quoteConnectionManager.Quotes.Select(_ => Unit.Default)
            .Merge(quoteConnectionManager.OrderUpdated.Select(_ => Unit.Default))
            .Sample(TimeSpan.FromSeconds(1));

        // Each subscription waits on its own. Emissions where the client is missing or
        // disconnected are dropped, not turned into errors.
        return Observable.FromAsync(quoteConnectionManager.WaitForConnection)
            .SelectMany(_ => Observable.Return(Unit.Default).Concat(changes))
            .Select(_ => quoteConnectionManager.GetClient())
            .Where(client => client?.Connected == true)
            .Select(client => new AccountResourcesModel
            {
                Id = client.User.ToString(),
                CashBalance = Convert.ToDecimal(client.AccountBalance),
                AvailableMargin = Convert.ToDecimal(client.AccountFreeMargin),
                NetEquity = Convert.ToDecimal(client.AccountEquity),
                UsedMargin = Convert.ToDecimal(client.AccountMargin),
                OpenPnl = Convert.ToDecimal(client.AccountProfit),
            });
    }
}
