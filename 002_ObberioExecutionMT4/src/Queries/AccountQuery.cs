/*
 * Reads the connected MT4 account's balance, margin, equity, profit, leverage and currency into an
 * AccountModel, served through the blob cache. Get builds a cache key from the execution provider
 * and hands GetRemoteAccount to Akavache's GetAndFetchLatest. That call emits any cached model,
 * then the freshly fetched one, and stores the fetched one under that key.
 */
using System;
using System.Reactive.Disposables;
using Akavache;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.Execution.MT4.Services;
using Obberio.Infrastructure;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using TradingAPI.MT4Server;

namespace Obberio.Execution.MT4.Queries
{
    internal class AccountQuery : IAccountQuery
    {
        private readonly IBlobCache cache;

        private readonly QuoteConnectionManager quoteConnectionManager;

        private readonly IExecutionSettings executionSettings;

        public AccountQuery(IBlobCache cache, QuoteConnectionManager quoteConnectionManager, IExecutionSettings executionSettings)
        {
            this.cache = cache;
            this.quoteConnectionManager = quoteConnectionManager;
            this.executionSettings = executionSettings;
        }

        public IObservable<AccountModel> Get()
        {
            var key = $"api/accounts/{executionSettings.GetExecutionProvider()}";

            return cache.GetAndFetchLatest(key, GetRemoteAccount);
        }

        /// <summary>
        /// Polls the shared client every 500 ms until it reports connected. After more than 30
        /// seconds it stops waiting and reads the account properties whatever the connection state.
        /// </summary>
        private async Task<AccountModel> GetRemoteAccount()
        {
            var quoteClient = quoteConnectionManager.GetClient();

            var startedWaiting = DateTime.UtcNow;

            while (!quoteClient.Connected)
            {
                if (DateTime.UtcNow.Subtract(startedWaiting).TotalSeconds > 30)
                {
                    break;
                }

                await Task.Delay(TimeSpan.FromMilliseconds(500)).ConfigureAwait(false);
            }

            // A leverage of zero or below is reported as null rather than as a number, and the
            // money figures are taken from the client's double values with Convert.ToDecimal.
            return new AccountModel
            {
                Vendor = "MT4",
                Leverage = quoteClient.AccountLeverage <= 0 ? null : quoteClient.AccountLeverage,

                AvailableMargin = Convert.ToDecimal(quoteClient.AccountFreeMargin),
                CashBalance = Convert.ToDecimal(quoteClient.AccountBalance),
                NetEquity = Convert.ToDecimal(quoteClient.AccountEquity),
                OpenPnl = Convert.ToDecimal(quoteClient.AccountProfit),
                UsedMargin = Convert.ToDecimal(quoteClient.AccountMargin),

                CurrencyCode = quoteClient.Account.currency
            };
        }
    }
}
