/*
 * Connects an MT4 quote client to one of the servers behind an execution URI. The URI is either
 * host[:port] or a data: string whose base64 part is loaded as a server list; those servers are
 * pinged in parallel and ordered by round-trip time. The last server that connected is cached
 * process-wide for five minutes and reused for the same URI, skipping the ping step.
 * InternalConnect translates library failures into typed exceptions, and ConnectToServers uses
 * those types to decide whether to drop the server, give up at once, or retry after a short delay.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.NetworkInformation;
using System.Runtime.ExceptionServices;
using Obberio.Domain.Queries;
using Obberio.Infrastructure.Logging;
using TradingAPI.MT4Server;

namespace Obberio.Execution.MT4.Extensions;

internal static class QuoteClientExtensions
{
    [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1137:Elements should have the same indentation",
        Justification = "It is what it is")]
    [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1201:Elements should appear in the correct order",
        Justification = "It is what it is")]
    private static (DateTime? Timestamp, (string Uri, string Host, int Port) Server) CachedServer;

    public static async Task ConnectToServers(this QuoteClient quoteClient, string executionUri,
        IDebugLogger debugLogger, CancellationToken cancellationToken)
    {
        // Example: a success followed four minutes later by a call for the same URI reuses that
        // single server. A call six minutes later, or for a different URI, pings the full list
        // again.
        var servers = CachedServer.Timestamp != null &&
                      DateTime.UtcNow.Subtract(CachedServer.Timestamp.Value).TotalMinutes <= 5 &&
                      CachedServer.Server.Uri == executionUri
            ? new List<(string Host, int Port)> { (CachedServer.Server.Host, CachedServer.Server.Port) }
            : (await GetAvailableServers(executionUri).ConfigureAwait(false)).ToList();

        if (servers == null || servers.Count == 0)
        {
            debugLogger.WriteLine("No available servers");
            return;
        }

        var retryCount = 0;
        while (!quoteClient.Connected)
        {
            if (cancellationToken.IsCancellationRequested)
            {
                break;
            }

            // Always tries the head of the list. The list only advances when a timeout or IO
            // failure removes the current server.
            var server = servers.FirstOrDefault();
            object lastException = null;
            try
            {
                if (quoteClient == null)
                {
                    debugLogger.WriteLine(
                        $"QuoteClient has not been initialised, but connection has been requested");
                    throw new Exception(
                        "QuoteClient has not been initialised, but connection has been requested");
                }

                if (quoteClient.Connected)
                {
                    break;
                }

                quoteClient.CalculateTradeProps = true;
                quoteClient.ConnectTimeout = 30000;
                quoteClient.InternalConnect(server);

                // Reached only after InternalConnect returns, which happens only once the client
                // reports Connected.
                CachedServer = (DateTime.UtcNow, (executionUri, server.Host, server.Port));
            }
            catch (Exception ex) when (ex is ExecutionConnectionTimeoutException or IOException)
            {
                // InternalConnect has already set Host and Port to the server just tried, so this
                // match finds and drops it. Once no servers remain, the timeout or IO error is
                // rethrown to the caller.
                var item = servers.FirstOrDefault(x => x.Host == quoteClient.Host && x.Port == quoteClient.Port);
                if (item != default)
                {
                    servers.Remove(item);
                }

                if (servers.Count == 0)
                {
                    throw;
                }
            }
            catch (Exception ex) when (ex is NotSupportedException or ExecutionAccountDisabledException
                                           or LoginFailedException)
            {
                // Version, disabled-account and bad-login failures will not improve by switching
                // server or retrying, so they end the loop immediately.
                throw;
            }
            catch (Exception ex)
            {
                lastException = ex;
            }

            // Timeout and IO failures leave lastException null, so the loop moves straight to the
            // next server without a delay.
            if (lastException is not Exception closeException)
            {
                continue;
            }

            // Other errors are retried on the same server up to five times, 500 ms apart. On the
            // sixth such failure the error is rethrown with its original stack trace.
            if (retryCount > 4)
            {
                ExceptionDispatchInfo.Capture(closeException).Throw();
            }

            retryCount++;
            await Task.Delay(500, cancellationToken).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Points the client at one server and connects, mapping library failures onto the exception
    /// types that ConnectToServers uses to drop, abort or retry. A Connect that returns without
    /// connecting becomes an IOException, so that server is dropped.
    /// </summary>
    private static void InternalConnect(this QuoteClient client, (string Host, int Port) server)
    {
        try
        {
            client.Host = server.Host;
            client.Port = server.Port;
            client.Connect();

            if (!client.Connected)
            {
                throw new IOException("Client not connected");
            }
        }
        catch (TradingAPI.MT4Server.TimeoutException timeoutException)
        {
            throw new ExecutionConnectionTimeoutException(
                $"Time out when trying to connect to {client.Host}:{client.Port}", timeoutException)
            {
                Username = client.User.ToString(), ServerCode = client.Host
            };
        }
        catch (ConnectException cex) when (cex.Message.Contains("Disconneted: Connection reset by peer"))
        {
            throw new IOException("Connection reset by peer", cex);
        }
        catch (Exception ex) when (ex.Message != null && ex.Message.ToLowerInvariant() == "old version")
        {
            throw new NotSupportedException("Server version not supported");
        }
        catch (Exception ex) when (ex.Message != null &&
                                   ex.Message.ToLowerInvariant().Contains("account disabled"))
        {
            throw new ExecutionAccountDisabledException("Account disabled", ex)
                { Username = client.User.ToString(), ServerCode = client.Host };
        }
        catch (Exception ex) when (ex.Message != null &&
                                   ex.Message.ToLowerInvariant().Contains("invalid account"))
        {
            throw new LoginFailedException("Invalid account", ex)
                { Username = client.User.ToString(), ServerCode = client.Host };
        }
        catch (Exception ex) when (ex.Message.Contains("timed out"))
        {
            // This is the only case-sensitive message filter. Exceptions matching none of the
            // filters escape unchanged, and ConnectToServers then retries them on the same server.
            throw new ExecutionConnectionTimeoutException(
                $"Time out when trying to connect to {client.Host}:{client.Port}", ex)
                { Username = client.User.ToString(), ServerCode = client.Host };
        }
    }

    /// <summary>
    /// Pings every candidate concurrently and returns them fastest first. Servers that cannot be
    /// reached rank last with long.MaxValue but stay in the list.
    /// </summary>
    private static async Task<IList<(string Host, int Port)>> GetAvailableServers(string executionUrl) =>
        (
            await Task.WhenAll(GetServers(executionUrl)
                    .Select(x => Ping(x))
                    .ToArray())
                .ConfigureAwait(false)
        )?.OrderBy(x => x.Ping)?.Select(x => (x.server.host, x.server.port))?.ToArray() ??
        Array.Empty<(string, int)>();

    /// <summary>
    /// A plain string is treated as host[:port]. A data: string is decoded and loaded as a server
    /// list, dropping entries that throw when read or whose host and port are both defaults.
    /// </summary>
    private static IList<(string Host, int Port)> GetServers(string server)
    {
        if (!server.StartsWith("data:"))
        {
            var connectionDetails = GetConnectionDetails(server);
            return new[] { connectionDetails };
        }

        QuoteClient.LoadSrv(server.GetLatestSrv(), out var srvServers);
        return srvServers.Select(x =>
        {
            try
            {
                return (x.Host, x.Port);
            }
            catch
            {
                return default;
            }
        }).Where(x => x.Host != default || x.Port != default).ToList();
    }

    private static async Task<((string host, int port) server, long Ping)> Ping((string host, int port) server)
    {
        using var ping = new Ping();
        try
        {
            var reply = await ping.SendPingAsync(server.host, 5000).ConfigureAwait(false);
            return (server, reply.Status == IPStatus.Success ? reply.RoundtripTime : long.MaxValue);
        }
        catch (Exception)
        {
            return (server, long.MaxValue);
        }
    }

    private static byte[] GetLatestSrv(this string server)
    {
        // Splits only at the first comma, so the whole payload after it is decoded.
        using var stream = new MemoryStream(Convert.FromBase64String(server.Split(",".ToCharArray(), 2)[1]));
        return stream.ToArray();
    }

    private static (string host, int port) GetConnectionDetails(string server)
    {
        var split = server.Split(':');
        var host = split[0];
        // The port defaults to 443: 'host' gives (host, 443) and 'host:444' gives (host, 444). A
        // non-numeric port such as 'host:x' also falls back to 443.
        if (!int.TryParse(split.Length > 1 ? split[1] : "443", out var port))
        {
            return (host, 443);
        }

        return (split[0], port);
    }
}
