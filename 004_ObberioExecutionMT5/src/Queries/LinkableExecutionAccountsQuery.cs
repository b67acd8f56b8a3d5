/*
 * Validates a numeric login and an absolute server URI, then opens one MT5 connection on the
 * thread pool to prove the credentials. On success it returns that login as one linkable execution
 * account, which holds one matching trading account. The constructor fixes the provider and server
 * string for every call. Execute parses its input first, then connects and reads the account
 * currency, and the finally block always disconnects. Connection failures become domain exceptions
 * by matching keywords in the library's exception message.
 */
using System.Diagnostics.CodeAnalysis;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using mtapi.mt5;

namespace Obberio.Execution.MT5.Queries
{
    public class LinkableExecutionAccountsQuery : ILinkableExecutionAccountsQuery
    {
        /// <summary>
        /// Raw server string as configured; each call parses it into a URI, and it is also copied
        /// unchanged into ExecutionUrl of both result models.
        /// </summary>
        private readonly string executionServerName;
        private readonly string executionProvider;

        public LinkableExecutionAccountsQuery(string executionProvider, string server)
        {
            this.executionProvider = executionProvider;
            executionServerName = server;
        }

        public async Task<IEnumerable<ExecutionAccountModel>> Execute(string username, string password, CancellationToken cancellationToken)
        {
            // The MT5 login must be numeric, so a username such as "12345" is accepted, while
            // "abc" or a negative value fails here before any connection is attempted.
            if (!ulong.TryParse(username, out var loginId))
            {
                throw new LoginFailedException("Error when parsing username")
                {
                    Username = username,
                    ServerCode = executionServerName
                };
            }

            // The server must be an absolute URI because only its Host and Port parts reach the
            // client; with no explicit port, System.Uri supplies the scheme's default port, or -1
            // for an unknown scheme.
            if (!Uri.TryCreate(executionServerName, UriKind.Absolute, out var uri))
            {
                throw new LoginFailedException("Error when parsing server")
                {
                    Username = username,
                    ServerCode = uri?.ToString()
                };
            }

            // Connect is a synchronous call, so the whole connect-and-read sequence runs on the
            // thread pool and the caller only awaits the task.
            var results = await Task.Run(() =>
            {
                MT5API mt5API = null;
                try
                {
                    mt5API = new (loginId, password, uri.Host, uri.Port);
                    mt5API.Connect();
                    // This exception is thrown inside the try, so it also passes through the
                    // filters below; its message contains none of their keywords, so it reaches
                    // the caller unchanged.
                    if (!mt5API.Connected)
                    {
                        throw new LoginFailedException("Client not connected")
                        {
                            Username = username,
                            ServerCode = uri?.ToString()
                        };
                    }

                    // AccountCurrency is read here, while still connected, before the finally
                    // block disconnects the client.
                    return new List<ExecutionAccountModel>
                    {
                        new()
                        {
                            ExecutionProvider = executionProvider,
                            AccountId = loginId.ToString(),
                            CurrencyCode = mt5API.AccountCurrency,
                            Username = loginId.ToString(),
                            Password = password,
                            Vendor = "MT5",
                            ExecutionUrl = executionServerName,

                            // The login is the one trading account it can link.
                            TradingAccounts = new List<TradingAccountModel>
                            {
                                new()
                                {
                                    AccountId = loginId.ToString(), Username = loginId.ToString(), Password = password,
                                    ExecutionProvider = executionProvider, CurrencyCode = mt5API.AccountCurrency, Vendor = "MT5",
                                    ExecutionUrl = executionServerName
                                }
                            }
                        }
                    };
                }
                catch (Exception ex) when (!string.IsNullOrEmpty(ex.Message) && ex.Message.ToLowerInvariant().Contains("timeout"))
                {
                    // The filters are checked in order against the lower-cased message, so a
                    // message holding both "timeout" and "connection refused" becomes a timeout;
                    // any exception whose message matches no keyword propagates as it is.
                    throw new ExecutionConnectionTimeoutException("Timeout when connecting to server", ex)
                    {
                        Username = username,
                        ServerCode = uri?.ToString()
                    };
                }
                catch (Exception ex) when (!string.IsNullOrEmpty(ex.Message) && ex.Message.ToLowerInvariant().Contains("invalid_account"))
                {
                    throw new LoginFailedException("Invalid credentials", ex)
                    {
                        Username = username,
                        ServerCode = uri?.ToString()
                    };
                }
                catch (Exception ex) when (!string.IsNullOrEmpty(ex.Message) && ex.Message.ToLowerInvariant().Contains("service_not_available"))
                {
                    throw new ExecutionServerIOException("Server not available", ex)
                    {
                        Username = username,
                        ServerCode = uri?.ToString()
                    };
                }
                catch (Exception ex) when (!string.IsNullOrEmpty(ex.Message) && ex.Message.ToLowerInvariant().Contains("connection refused"))
                {
                    throw new ExecutionServerIOException("Connection refused", ex)
                    {
                        Username = username,
                        ServerCode = uri?.ToString()
                    };
                }
                finally
                {
                    // Runs on success and on every exception path; the null check covers a
                    // constructor that threw before mt5API was assigned.
                    mt5API?.Disconnect();
                }
            }).ConfigureAwait(false);

            return results;
        }
    }
}
