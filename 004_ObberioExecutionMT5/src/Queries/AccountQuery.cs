/*
 * Supplies the trading account as an observable: a copy cached under the execution provider's key
 * is emitted first, then a fresh one read from the MT5 client follows it. The remote read polls
 * the client's connection state before mapping leverage, balance and free margin into nullable
 * fields.
 */
using Akavache;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.Execution.MT5.Services;
using Obberio.Infrastructure;
using System.Reactive.Linq;

namespace Obberio.Execution.MT5.Queries;

internal class AccountQuery : IAccountQuery
{
    private readonly IBlobCache cache;
    private readonly ApiConnectionManager apiConnectionManager;
    private readonly IExecutionSettings executionSettings;

    public AccountQuery(IBlobCache cache, ApiConnectionManager apiConnectionManager, IExecutionSettings executionSettings)
    {
        this.cache = cache;
        this.apiConnectionManager = apiConnectionManager;
        this.executionSettings = executionSettings;
    }

    public IObservable<AccountModel> Get()
    {
        // The provider is part of the cache key, so each execution provider keeps its own cached
        // account.
        var provider = executionSettings.GetExecutionProvider();

        // Return the cached account first, then fetch the latest one from the API
        return cache.GetAndFetchLatest($"api/accounts/{provider}", GetRemoteAccount);
    }

    private async Task<AccountModel> GetRemoteAccount()
    {
        var client = apiConnectionManager.GetClient(false)!;

        // Wait for 30 seconds to connect to API
        var startTime = DateTime.UtcNow;
        // Polls every 500 ms; after more than 30 seconds the loop exits and the model is still
        // built from whatever the client holds, connected or not.
        while (!client.Connected)
        {
            var elapsed = DateTime.UtcNow.Subtract(startTime);
            if (elapsed.TotalSeconds > 30)
            {
                break;
            }

            await Task.Delay(TimeSpan.FromMilliseconds(500)).ConfigureAwait(false);
        }

        // Leverage of zero or less becomes null, and balance is converted to decimal only when
        // present.
        return new AccountModel
        {
            Vendor = "MT5",
            Leverage = client?.Account?.Leverage > 0 ? client?.Account?.Leverage : null,
            CashBalance = client?.Account?.Balance is null ? null : Convert.ToDecimal(client.Account.Balance),
            AvailableMargin = client?.MarginLevel is null ? null : Convert.ToDecimal(client.AccountFreeMargin)
        };
    }
}
