/*
 * Manages the lifetime of the MT5 connection for the execution service. Connect lazily initializes
 * the factory and takes its client under a semaphore, attaches the quote, order and
 * connection-progress handlers, then connects. When a connect attempt fails, the exception message
 * decides whether to stop, report bad credentials, or wait and retry. Progress events are
 * republished on the Connected and Disconnected subjects. A disconnect while a connection is still
 * wanted starts a reconnect. ExecuteAs runs caller code against the factory's client and rebuilds
 * the client once if it turns out to be disposed. The isConnectRequested flag both blocks
 * duplicate Connect calls and decides whether disconnects should reconnect.
 */
using mtapi.mt5;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Logging;
using Obberio.Infrastructure.Messages;
using Obberio.Infrastructure.Services;
using System;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;

namespace Obberio.Execution.MT5.Services
{
    internal class ApiConnectionManager : IDisposable
    {
        /// <summary>
        /// Static semaphore, so Init runs for one manager instance at a time across the process.
        /// </summary>
        private static readonly SemaphoreSlim synclock = new(1, 1);

        /// <summary>
        /// Static, so only one caller polls in WaitForConnection at a time. The others queue, and
        /// each re-checks Connected once it gets in.
        /// </summary>
        private static readonly SemaphoreSlim waitConnectionLock = new(1, 1);

        private readonly ApiClientFactory apiClientFactory;
        private readonly IDebugLogger debugLogger;
        private readonly IMessageService messageService;
        private readonly IExecutionSettings executionSettings;
        
        /// <summary>
        /// The client that carries this manager's event handlers. GetClient(true) and Init are the
        /// places that assign it.
        /// </summary>
        private MT5API? client;
        /// <summary>
        /// Set at the start of Connect and cleared by Disconnect or before each retry. While set,
        /// further Connect calls return early and OnDisconnected reconnects.
        /// </summary>
        private bool isConnectRequested;
        private bool isDisposed;

        /// <summary>
        /// Set when a connect attempt fails with one of the messages checked in Connect.
        /// WaitForConnection stops polling when it sees this.
        /// </summary>
        public bool IsNotSupported { get; private set; }

        public ISubject<MT5API> Connected { get; } = new Subject<MT5API>();

        public ISubject<MT5API> Disconnected { get; } = new Subject<MT5API>();

        public ISubject<ApiQuoteUpdate> Quotes { get; } = new Subject<ApiQuoteUpdate>();

        public ISubject<ApiOrderUpdate> OrderUpdated { get; } = new Subject<ApiOrderUpdate>();

        public ApiConnectionManager(ApiClientFactory apiClientFactory, 
                                    IDebugLogger debugLogger, 
                                    IMessageService messageService,
                                    IExecutionSettings executionSettings)
        {
            this.apiClientFactory = apiClientFactory;
            this.debugLogger = debugLogger;
            this.messageService = messageService;
            this.executionSettings = executionSettings;
        }

        /// <summary>
        /// With recreate true, the factory's cached client is disconnected and dropped, so a new
        /// MT5API is built, and it becomes the client held here, with the handlers moved to it.
        /// </summary>
        public MT5API? GetClient(bool recreate = false)
        {
            if (recreate)
            {
                if (client != null)
                {
                    client.OnConnectProgress -= Client_OnConnectProgress;
                    client.OnQuote -= Client_OnQuote;
                    client.OnOrderUpdate -= Client_OnOrderUpdate;
                }

                apiClientFactory.Clear();
                client = apiClientFactory.Create();
                if (client != null)
                {
                    client.OnConnectProgress += Client_OnConnectProgress;
                    client.OnQuote += Client_OnQuote;
                    client.OnOrderUpdate += Client_OnOrderUpdate;
                }

                return client;
            }

            // Without recreate no handlers are moved. The result is the factory's cached client,
            // which is null if Init has not run yet.
            return apiClientFactory.Create();
        }

        public void ExecuteAs(Action<MT5API> action)
        {
            try
            {
                // On ObjectDisposedException the action runs once more on a rebuilt client. A
                // second failure of any kind propagates to the caller.
                action.Invoke(GetClient());
            }
            catch (ObjectDisposedException)
            {
                apiClientFactory.Clear();
                action.Invoke(GetClient(true));
            }
        }

        public T ExecuteAs<T>(Func<MT5API, T> func)
        {
            try
            {
                // Same single retry on a rebuilt client as the Action overload, returning the
                // function's result.
                return func.Invoke(GetClient());
            }
            catch (ObjectDisposedException)
            {
                apiClientFactory.Clear();
                return func.Invoke(GetClient(true));
            }
        }

        public async Task Connect()
        {
            // With no execution URL configured, Connect does nothing and leaves the flag
            // unchanged.
            if (string.IsNullOrWhiteSpace(executionSettings.GetExecutionUrl()))
            {
                return;
            }

            if (isConnectRequested)
            {
                return;
            }

            // Set before the first await, so overlapping callers return at the check above instead
            // of starting a second attempt.
            isConnectRequested = true;
            await Init().ConfigureAwait(false);

            debugLogger.WriteLine("Connect()");
            // If the factory could not build a client, the flag stays set. Later Connect calls
            // then return early until Disconnect clears it.
            if (client == null)
            {
                debugLogger.WriteLine("QuoteClient has not been initialised, but connection has been requested");
                return;
            }

            if (client.Connected)
            {
                return;
            }

            try
            {
                // Reset before each attempt so an earlier failure does not stop WaitForConnection.
                IsNotSupported = false;
                client.Connect();
            }
            catch (Exception ex)
            {
                debugLogger.WriteLine("Connect exception " + ex.Message);
                
                // These messages end the retries. The flag stays set, so a later Connect returns
                // early until Disconnect clears it.
                if (ex.Message.Contains("OLD_VERSION") || ex.Message.Contains("Connection reset by peer") || ex.Message.Contains("Server closed the socket"))
                {
                    IsNotSupported = true;
                    return;
                }

                if (ex.Message.Contains("INVALID_ACCOUNT"))
                {
                    // Bad credentials are reported once and not retried.
                    messageService.Send(new InvalidExecutionCredentialsMessage { ExecutionProvider = executionSettings.GetExecutionProvider() });
                    return;
                }

                if (ex.Message.Contains("SERVICE_NOT_AVAILABLE") || ex.Message.Contains("Connection refused"))
                {
                    // Retry delays are 30 seconds for an unavailable or refused server and 0.5
                    // seconds for any other error.
                    await Task.Delay(TimeSpan.FromSeconds(30)).ConfigureAwait(false);
                }
                else
                {
                    await Task.Delay(TimeSpan.FromSeconds(.5)).ConfigureAwait(false);
                }

                isConnectRequested = false;
                // Each retry is awaited inside the previous call, so the first caller's task
                // completes only once a retry succeeds or hits a terminal message.
                await Connect().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Returns when the client is connected, after about 15 seconds, or once IsNotSupported is
        /// set. It does not tell the caller which of these happened.
        /// </summary>
        public async Task WaitForConnection()
        {
            if (client == null)
            {
                return;
            }

            if (client.Connected)
            {
                return;
            }

            try
            {
                // Prevent lots of connection requests from piling up
                await waitConnectionLock.WaitAsync().ConfigureAwait(false);
                // The check runs before each one-second sleep. The loop ends on the first check
                // taken more than 15 seconds after start, which is roughly the seventeenth check
                // if no earlier exit applies.
                var start = DateTime.UtcNow;
                while (!client.Connected)
                {
                    // Break if over 15 seconds,
                    if (DateTime.UtcNow.Subtract(start).TotalSeconds > 15)
                    {
                        return;
                    }

                    // or we know the server doesn't support MetaTrader5
                    if (IsNotSupported)
                    {
                        return;
                    }

                    // or still trying to connect
                    await Task.Delay(TimeSpan.FromSeconds(1)).ConfigureAwait(false);
                }
            }
            catch
            {
                // Any exception while waiting just ends the wait.
                return;
            }
            finally
            {
                waitConnectionLock?.Release();
            }
        }

        public void Disconnect()
        {
            debugLogger.WriteLine("Disconnect()");

            // Cleared before disconnecting so the Disconnected progress event does not trigger a
            // reconnect.
            isConnectRequested = false;
            try
            {
                client?.Disconnect();
            }
            catch (Exception ex)
            {
                // If disconnecting throws, the factory's cached client is dropped and a new one is
                // built and held here.
                GetClient(true);
                debugLogger.WriteLine("Disconnect exception " + ex.Message);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool isDisposing)
        {
            if (isDisposed || !isDisposing)
            {
                return;
            }
            if (client != null)
            {
                // Handlers are detached before Disconnect, so the resulting progress event no
                // longer reaches OnDisconnected and cannot start a reconnect.
                client.OnConnectProgress -= Client_OnConnectProgress;
                client.OnQuote -= Client_OnQuote;
                client.OnOrderUpdate -= Client_OnOrderUpdate;

                try
                {
                    client.Disconnect();
                }
                catch
                {
                    // Ignore
                }

                client = null;
            }

            isDisposed = true;
        }

        private async Task Init()
        {
            // Fast path without the semaphore. The check is repeated after acquiring it.
            if (client != null)
            {
                return;
            }

            try
            {
                await synclock.WaitAsync().ConfigureAwait(false);

                // Break if already initialized, it could have happened in the meantime
                if (client != null)
                {
                    return;
                }
                debugLogger.WriteLine("ConnectionManager - QuoteClient not initialised");

                await apiClientFactory.Init().ConfigureAwait(false);
                client = apiClientFactory.Create();
                // When the factory returns null, client stays null, so the next Init passes the
                // fast path and tries again.
                if (client == null)
                {
                    return;
                }

                // Handlers are attached to the client held here (GetClient moves them to a rebuilt
                // one), and Dispose detaches them.
                client.OnConnectProgress += Client_OnConnectProgress;
                client.OnQuote += Client_OnQuote;
                client.OnOrderUpdate += Client_OnOrderUpdate;

                debugLogger.WriteLine("ConnectionManager - QuoteClient connection handlers set up");
            }
            finally
            {
                synclock.Release();
            }
        }

        private void Client_OnOrderUpdate(MT5API sender, OrderUpdate update)
        {
            // The sender is passed along so subscribers can tell which client produced the update.
            OrderUpdated?.OnNext(new ApiOrderUpdate { Client = sender, Order = update });
        }

        private void Client_OnQuote(MT5API api, Quote quote)
        {
            Quotes?.OnNext(new ApiQuoteUpdate { Client = api, Quote = quote });
        }

        /// <summary>
        /// Callback function. Called when the connection progress is changed.
        /// Use <see cref="MT5API.Connect"/> to establish a connection.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="args">Event argument.</param>
        private void Client_OnConnectProgress(MT5API sender, ConnectEventArgs args)
        {
            // Progress values other than Connected and Disconnected are ignored.
            switch (args.Progress)
            {
                case ConnectProgress.Connected:
                    OnConnected(sender);
                    break;

                case ConnectProgress.Disconnected:
                    OnDisconnected(sender);
                    break;
            }
        }

        private void OnConnected(MT5API client)
        {
            debugLogger.WriteLine("Connected()");
            Connected?.OnNext(client);
        }

        /// <summary>
        /// Declared async void because it runs from an event handler, so no caller awaits the
        /// reconnect that follows.
        /// </summary>
        private async void OnDisconnected(MT5API client)
        {
            debugLogger.WriteLine("Disconnected()");
            // Published before the reconnect decision, so subscribers see every disconnect,
            // including requested ones.
            Disconnected?.OnNext(client);

            if (!isConnectRequested)
            {
                // If we don't want to be connected,
                // then don't reconnect
                return;
            }

            debugLogger.WriteLine("Reconnecting()");
            // Cleared so Connect passes its guard.
            isConnectRequested = false;
            await Connect().ConfigureAwait(false);
        }
    }
}
