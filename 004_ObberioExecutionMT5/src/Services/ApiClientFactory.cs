/*
 * Reads the execution account's login, password and server URL from settings in Init, then hands
 * out one cached MT5API client built from them. Create builds the client lazily the first time it
 * is called after Init and returns the same instance until Clear or Dispose disconnects and drops
 * it. Create and Clear take a lock that is static, so it is shared by every factory instance.
 * Dispose does not take that lock.
 */
using mtapi.mt5;
using System;
using System.Globalization;
using System.Threading.Tasks;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Services;

namespace Obberio.Execution.MT5.Services
{
    public class ApiClientFactory : IDisposable
    {
        /// <summary>
        /// Static, so every factory instance in the process serializes Create and Clear on this one
        /// object.
        /// </summary>
        private static readonly object createLock = new();

        private readonly IExecutionSettings executionSettings;
  
        private MT5API? client;
        private bool isDisposed;
        private ulong login;
        private string? password;
        private Uri? server;

        public ApiClientFactory(IExecutionSettings executionSettings)
        {
            this.executionSettings = executionSettings;
        }

        public async Task Init()
        {
            var executionAccountUsername = await executionSettings.GetExecutionAccountUsername().ConfigureAwait(false);
            // NumberStyles.Any with the invariant culture turns a username such as "12345" into
            // login 12345. Anything that does not parse as a ulong throws here, before the
            // password is read.
            if (!ulong.TryParse(executionAccountUsername, NumberStyles.Any, CultureInfo.InvariantCulture, out login))
            {
                throw new Exception("Invalid username");
            }

            password = await executionSettings.GetExecutionAccountPassword().ConfigureAwait(false);
            var url = executionSettings.GetExecutionUrl();
            // Only an absolute URI is accepted, because Create later passes its Host and Port to
            // the client.
            if (!Uri.TryCreate(url, UriKind.Absolute, out server))
            {
                throw new Exception($"Invalid url - {url}");
            }
        }

        public MT5API? Create()
        {
            if (client != null)
            {
                return client;
            }

            lock (createLock)
            {
                if (client != null)
                {
                    return client;
                }

                // Null is returned until Init has succeeded. It is also returned if the username
                // parsed to zero or the password is empty.
                if (login == 0 ||
                    string.IsNullOrEmpty(password) ||
                    server == null)
                {
                    return null;
                }

                try
                {
                    client = new MT5API(login, password, server.Host, server.Port);
                    return client;
                }
                catch (Exception)
                {
                    // A constructor failure yields null rather than an exception, and nothing is
                    // cached, so the next Create tries again.
                    return null;
                }
            }
        }

        public void Clear()
        {
            lock (createLock)
            {
                try
                {
                    // Disconnect errors are swallowed so the cached reference is still dropped and
                    // the next Create builds a new client.
                    client?.Disconnect();
                }
                catch
                {
                    // Ignore
                }

                client = null;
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
            
            try
            {
                client?.Disconnect();
            }
            catch
            {
                // Ignore
            }

            client = null;
            isDisposed = true;
        }
    }
}
