/*
 * Owns one shared MT4 QuoteClient: it creates the client lazily with the stored credentials,
 * connects and reconnects it, and republishes its events through Rx subjects. Connect sets
 * isConnectRequested and calls ConnectInternal, which runs Init and then ConnectToServers. After a
 * failed attempt or an unrequested disconnect, the OnDisconnect handler retries while that flag
 * stays set. Disconnect and Dispose clear the flag, which also stops quotes and order updates from
 * being forwarded. Queries use GetClient and WaitForConnection to read from the client.
 */
using System;
using System.Globalization;
using Obberio.Execution.MT4.Extensions;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Obberio.Domain.Queries;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Logging;
using Obberio.Infrastructure.Messages;
using Obberio.Infrastructure.Services;
using TradingAPI.MT4Server;

namespace Obberio.Execution.MT4.Services
{
    internal class QuoteConnectionManager : IDisposable
    {
        /// <summary>
        /// Static, so creation of the client is serialized across all manager instances, not only
        /// this one.
        /// </summary>
        private static readonly SemaphoreSlim synclock = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Also static: callers of WaitForConnection in any instance queue on this one lock.
        /// </summary>
        private static readonly SemaphoreSlim waitConnectionLock = new(1, 1);

        private readonly IDebugLogger debugLogger;

        private readonly IMessageService messageService;

        private readonly IExecutionSettings executionSettings;

        private QuoteClient quoteClient;

        /// <summary>
        /// True between Connect and a later Disconnect or Dispose. The event handlers read it to
        /// decide whether to keep a connection, retry, or forward events.
        /// </summary>
        private bool isConnectRequested;

        private bool isDisposed;

        /// <summary>
        /// Replaced on each Connect after the previous one is cancelled. Its token goes to
        /// ConnectToServers, so a later Connect or Disconnect cancels an attempt that is still
        /// running.
        /// </summary>
        private CancellationTokenSource cts;

        /// <summary>
        /// Set when an attempt fails with NotSupportedException or
        /// ExecutionAccountDisabledException, and reset at the start of each attempt;
        /// WaitForConnection stops waiting once it is set.
        /// </summary>
        public bool IsNotSupported { get; private set; }

        public ISubject<QuoteClient> Connected { get; } = new Subject<QuoteClient>();

        public ISubject<QuoteClient> Disconnected { get; } = new Subject<QuoteClient>();

        public ISubject<QuoteClientUpdate<QuoteEventArgs>> Quotes { get; } = new Subject<QuoteClientUpdate<QuoteEventArgs>>();

        public ISubject<QuoteClientUpdate<OrderUpdateEventArgs>> OrderUpdated { get; } = new Subject<QuoteClientUpdate<OrderUpdateEventArgs>>();

        public QuoteConnectionManager(IDebugLogger debugLogger, IMessageService messageService, IExecutionSettings executionSettings)
        {
            this.debugLogger = debugLogger;
            this.messageService = messageService;
            this.executionSettings = executionSettings;
        }

        public QuoteClient GetClient()
        {
            return quoteClient;
        }

        /// <summary>
        /// Returns at once when there is no client or it is already connected. Otherwise it checks
        /// each second until the client connects, IsNotSupported is set, or 15 seconds have passed,
        /// and it returns without error in every case, so callers cannot tell a timeout from
        /// success.
        /// </summary>
        public async Task WaitForConnection()
        {
            if (quoteClient == null)
            {
                return;
            }

            if (quoteClient.Connected)
            {
                return;
            }

            // The start time is taken before the lock, so time spent queued behind another waiter
            // counts toward the 15 seconds.
            var start = DateTime.UtcNow;

            await waitConnectionLock.WaitAsync().ConfigureAwait(false);

            try
            {
                while (!quoteClient.Connected)
                {
                    if (DateTime.UtcNow.Subtract(start).TotalSeconds > 15)
                    {
                        return;
                    }

                    if (IsNotSupported)
                    {
                        return;
                    }

                    await Task.Delay(TimeSpan.FromSeconds(1)).ConfigureAwait(false);
                }
            }
            catch
            {
                // ignored
            }
            finally
            {
                waitConnectionLock?.Release();
            }
        }

        public async Task Connect()
        {
            var executionUrl = executionSettings.GetExecutionUrl();

            if (string.IsNullOrWhiteSpace(executionUrl))
            {
                return;
            }

            cts?.Cancel();

            cts = new CancellationTokenSource();

            // The flag is set before connecting so that QuoteClient_OnConnect keeps the new
            // connection instead of closing it as unrequested.
            isConnectRequested = true;

            debugLogger.WriteLine("Connect requested");

            await ConnectInternal().ConfigureAwait(false);
        }

        public void Disconnect()
        {
            cts?.Cancel();

            debugLogger.WriteLine("Disconnect requested");

            // Clearing the flag before the client disconnects makes the OnDisconnect handler skip
            // its retry; subscribers still get Disconnected, with null when no client exists yet.
            isConnectRequested = false;

            Disconnected.OnNext(quoteClient);

            if (quoteClient == null)
            {
                return;
            }

            try
            {
                quoteClient.CalculateTradeProps = false;

                quoteClient.DisconnectTimeout = 3000;

                quoteClient.Disconnect();

                debugLogger.WriteLine("Disconnected");
            }
            catch (Exception ex)
            {
                debugLogger.WriteLine("Disconnect exception " + ex.Message);
            }
        }

        /// <summary>
        /// Never rethrows. Bad credentials send an InvalidExecutionCredentialsMessage and stop
        /// there, and unsupported or disabled accounts set IsNotSupported. Any other error waits
        /// 500 ms and runs the disconnect handler, which retries if a connection is still
        /// requested.
        /// </summary>
        private async Task ConnectInternal()
        {
            var executionUrl = executionSettings.GetExecutionUrl();

            await Init().ConfigureAwait(false);

            try
            {
                IsNotSupported = false;

                await QuoteClientExtensions.ConnectToServers(quoteClient, executionUrl, debugLogger, cts.Token).ConfigureAwait(false);
            }
            catch (LoginFailedException)
            {
                messageService.Send(new InvalidExecutionCredentialsMessage {ExecutionProvider = executionSettings.GetExecutionProvider()});
            }
            catch (Exception ex) when (ex is NotSupportedException or ExecutionAccountDisabledException)
            {
                IsNotSupported = true;
            }
            catch (Exception ex)
            {
                await Task.Delay(500).ConfigureAwait(false);

                // The handler is async void, so this call returns at the handler's first await,
                // and the retry continues without being awaited here.
                QuoteClient_OnDisconnect(quoteClient, new DisconnectEventArgs {Exception = ex});
            }
        }

        /// <summary>
        /// Creates the client at most once. The check before the lock skips the work quickly, and
        /// the check under the lock stops a queued second caller from creating another client.
        /// Handlers are attached only to the client created here.
        /// </summary>
        private async Task Init()
        {
            if (quoteClient is not null)
            {
                return;
            }

            try
            {
                await synclock.WaitAsync().ConfigureAwait(false);

                if (quoteClient is not null)
                {
                    return;
                }

                debugLogger.WriteLine("ConnectionManager - QuoteClient not initialised");

                quoteClient = new QuoteClient(0, string.Empty, string.Empty, 0) {CalculateTradeProps = true, DownloadQuoteHistoryTimeout = 15_000};

                await SetupCredentials(quoteClient).ConfigureAwait(false);

                quoteClient.OnConnect += QuoteClient_OnConnect;

                quoteClient.OnDisconnect += QuoteClient_OnDisconnect;

                quoteClient.OnQuote += QuoteClient_OnQuote;

                quoteClient.OnOrderUpdate += QuoteClient_OnOrderUpdate;

                debugLogger.WriteLine("ConnectionManager - QuoteClient connection handlers set up");
            }
            finally
            {
                synclock.Release();
            }
        }

        private async Task SetupCredentials(QuoteClient quoteClient)
        {
            // The username is parsed with NumberStyles.Any under the invariant culture. If parsing
            // fails, the password is not read and the client keeps the zero login and empty values
            // it was built with.
            if (!int.TryParse(await executionSettings.GetExecutionAccountUsername().ConfigureAwait(false), NumberStyles.Any, CultureInfo.InvariantCulture, out var login))
            {
                return;
            }

            var password = await executionSettings.GetExecutionAccountPassword().ConfigureAwait(false);

            quoteClient.Init(login, password, null);
        }

        private void QuoteClient_OnConnect(object sender, ConnectEventArgs args)
        {
            debugLogger.WriteLine("QuoteClient_OnConnect");

            // A connection that arrives while no connect is requested is closed again, errors from
            // Disconnect are ignored, and Connected is not published.
            if (!isConnectRequested && quoteClient.Connected)
            {
                debugLogger.WriteLine("Connected but not requested - disconnecting");

                try
                {
                    quoteClient.Disconnect();
                }
                catch (Exception)
                {
                    // ignored
                }

                return;
            }

            if (!quoteClient.Connected)
            {
                return;
            }

            debugLogger.WriteLine("Connected");

            Connected.OnNext(quoteClient);
        }

        /// <summary>
        /// Always publishes Disconnected. It then reconnects after 500 ms unless no connection is
        /// requested or the exception message contains either phrase below, matched ignoring case.
        /// Failures in ConnectInternal lead back here, so retries continue until one succeeds or a
        /// stop condition holds.
        /// </summary>
        private async void QuoteClient_OnDisconnect(object sender, DisconnectEventArgs args)
        {
            debugLogger.WriteLine("QuoteClient_OnDisconnect");

            Disconnected.OnNext(quoteClient);

            if (!isConnectRequested)
            {
                debugLogger.WriteLine("Disconnection requested - not retrying");
                return;
            }

            debugLogger.WriteLine("Disconnection not requested - retrying to connect...");

            if (args.Exception != null)
            {
                debugLogger.WriteLine("Disconnect exception " + args.Exception.Message);

                if (args.Exception.Message.Contains("Connection reset by peer", StringComparison.InvariantCultureIgnoreCase))
                {
                    debugLogger.WriteLine("Connection reset by peer - not retrying");
                    return;
                }

                if (args.Exception.Message.Contains("Server closed the socket", StringComparison.InvariantCultureIgnoreCase))
                {
                    debugLogger.WriteLine("Server closed the socket - not retrying");
                    return;
                }
            }

            debugLogger.WriteLine("Waiting for reconnect retry...");

            await Task.Delay(500).ConfigureAwait(false);

            debugLogger.WriteLine("Calling ConnectInternal()");

            await ConnectInternal().ConfigureAwait(false);
        }

        private void QuoteClient_OnQuote(object sender, QuoteEventArgs args)
        {
            // Quotes are dropped while no connection is requested, and also when the args are null
            // or carry no symbol; Client is null if the sender is not a QuoteClient.
            if (!isConnectRequested || args == null || string.IsNullOrEmpty(args.Symbol))
            {
                return;
            }

            Quotes?.OnNext(new QuoteClientUpdate<QuoteEventArgs> {Client = sender as QuoteClient, Update = args});
        }

        private void QuoteClient_OnOrderUpdate(object sender, OrderUpdateEventArgs args)
        {
            if (!isConnectRequested)
            {
                return;
            }

            OrderUpdated?.OnNext(new QuoteClientUpdate<OrderUpdateEventArgs> {Client = sender as QuoteClient, Update = args});
        }

        public void Dispose()
        {
            // The flag is cleared first, so events raised from this point are not forwarded and do
            // not trigger a reconnect.
            isConnectRequested = false;

            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool isDisposing)
        {
            if (isDisposed || !isDisposing)
            {
                return;
            }

            CleanUpQuoteClient();

            isDisposed = true;
        }

        /// <summary>
        /// Detaches all four handlers and drops the reference, so afterwards GetClient returns null
        /// and WaitForConnection returns at once.
        /// </summary>
        private void CleanUpQuoteClient()
        {
            if (quoteClient == null)
            {
                return;
            }

            quoteClient.OnConnect -= QuoteClient_OnConnect;

            quoteClient.OnDisconnect -= QuoteClient_OnDisconnect;

            quoteClient.OnQuote -= QuoteClient_OnQuote;

            quoteClient.OnOrderUpdate -= QuoteClient_OnOrderUpdate;

            quoteClient = null;
        }
    }
}
