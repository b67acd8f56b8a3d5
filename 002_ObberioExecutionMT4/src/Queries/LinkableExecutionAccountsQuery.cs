/*
 * Checks a user's MT4 credentials against one server by logging in with a temporary client. On
 * success it describes that login as a linkable execution account. Execute parses the username as
 * the numeric login, connects with ConnectToServers, reads the login and account currency, and
 * returns a one-element list.
 */
using System.Collections.Generic;
using System;
using System.Reactive.Disposables;
using System.Threading;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.Infrastructure.Logging;
using Obberio.Execution.MT4.Extensions;
using TradingAPI.MT4Server;

namespace Obberio.Execution.MT4.Queries
{
    public class LinkableExecutionAccountsQuery : ILinkableExecutionAccountsQuery
    {
        private string executionProvider;

        private string executionUri;

        private IDebugLogger debugLogger;

        public LinkableExecutionAccountsQuery(string executionProvider, string executionUri, IDebugLogger debugLogger)
        {
            this.executionProvider = executionProvider;
            this.executionUri = executionUri;
            this.debugLogger = debugLogger;
        }

        public async Task<IEnumerable<ExecutionAccountModel>> Execute(string username, string password, CancellationToken cancellationToken)
        {
            // A username that is not an int fails before any connection is made, with a
            // LoginFailedException carrying the username and server URI.
            if (!int.TryParse(username, out var login))
            {
                throw new LoginFailedException("Error when parsing username")
                {
                    Username = username,
                    ServerCode = executionUri
                };
            }

            // This client is disconnected once the check is done.
            var client = new QuoteClient();
            client.Init(login, password, null);

            try
            {
            var account = await Task.Run(async () =>
            {
                // Trade property calculation is turned off before connecting; only the login and
                // account currency are read afterwards.
                client.CalculateTradeProps = false;

                // The cancellation token reaches ConnectToServers, and any exception it throws
                // leaves Execute after the finally block has disconnected the client.
                await client.ConnectToServers(executionUri, debugLogger, cancellationToken).ConfigureAwait(false);

                var currency = client.Account.currency;

                // AccountId and Username are both the client's User, and the given password is
                // stored as-is in both the execution account and its trading account.
                return new List<ExecutionAccountModel> {new()
                {
                    ExecutionProvider = executionProvider,

                    AccountId = client.User.ToString(),

                    CurrencyCode = currency,
                    Username = client.User.ToString(),
                    Password = password,

                    Vendor = "MT4",
                    ExecutionUrl = executionUri,

                    // The login is the one trading account it can link.
                    TradingAccounts = new List<TradingAccountModel> {new()
                    {
                        AccountId = client.User.ToString(), Username = client.User.ToString(), Password = password,
                        ExecutionProvider = executionProvider, CurrencyCode = currency, Vendor = "MT4", ExecutionUrl = executionUri
                    }}
                }};
            }).ConfigureAwait(false);

            return account;
            }
            finally
            {
                client.Disconnect();
            }
        }
    }
}
