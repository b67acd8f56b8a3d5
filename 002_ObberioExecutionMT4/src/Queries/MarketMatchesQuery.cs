/*
 * Pairs incoming market ids with symbols on the connected MT4 server and reports whether each one
 * is supported. Get runs its work on the thread pool and blocks the caller on the result. An id is
 * first compared exactly against the server symbols. If that fails, a prefix of up to six
 * characters is compared against symbols with punctuation removed. The prefix is shortened one
 * character at a time, and at each length a fixed synonym is also tried.
 */
using System.Text.RegularExpressions;
using Obberio.Domain.Queries;
using Obberio.Execution.MT4.Services;
using TradingAPI.MT4Server;

namespace Obberio.Execution.MT4.Queries;

internal partial class MarketMatchesQuery : IMarketMatchesQuery
{
    private readonly QuoteConnectionManager quoteConnectionManager;
    /// <summary>
    /// Static, so the first Get on any instance waits for the connection and later calls skip that
    /// wait.
    /// </summary>
    private static bool hasCheckedConnection;

    public MarketMatchesQuery(
        QuoteConnectionManager quoteConnectionManager)
    {
        this.quoteConnectionManager = quoteConnectionManager;
    }

    public IEnumerable<(string? interestedMarketId, string? externalMarketId, bool isSupported)> Get(
        IEnumerable<(string externalId, string externalIdToMatch)> items)
    {
        return Task.Run(async () =>
        {
            QuoteClient? client = quoteConnectionManager.GetClient();

            if (client is null)
            {
                // With no client, every item is returned unchanged and marked unsupported.
                return items.Select(x => (x.Item1, x.Item2, false)).ToArray();
            }

            if (!hasCheckedConnection)
            {
                await quoteConnectionManager.WaitForConnection().ConfigureAwait(false);
                hasCheckedConnection = true;
            }

            if (quoteConnectionManager.IsNotSupported || client.Connected == false)
            {
                // When not supported or disconnected, the matched id is cleared to null for every
                // item.
                return items.Select(x => (x.Item1, (string?)null, false)).ToArray();
            }

            return items.Select(item =>
            {
                if (string.IsNullOrWhiteSpace(item.Item1)) return (item.Item1, item.Item2, false);

                var match = client.Symbols.FirstOrDefault(x => x == item.Item1);

                // An exact symbol match is returned as both ids.
                if (!string.IsNullOrWhiteSpace(match)) return (match, match, true);

                // A key of at most six characters; "EURUSD.m" becomes "EURUSD".
                string keyToMatch = item.Item1[..Math.Min(item.Item1.Length, 6)];

                if (string.IsNullOrEmpty(keyToMatch)) return (item.Item1, item.Item2, false);

                // Each symbol is paired with a copy that has non-alphanumeric runs removed, so
                // "EUR/USD" is searched as "EURUSD" but the original is returned.
                var symbols = client.Symbols?.Select(s => (MyRegex().Replace(s, string.Empty), s)).ToArray();

                if (symbols is null) return (item.Item1, null, false);

                string? exchangeMarketId = null;

                // Keys of four or more characters are tried: "GER40X", then "GER40", then "GER4".
                // A three-character id never enters the loop and is unsupported.
                while (exchangeMarketId is null && keyToMatch.Length > 3)
                {
                    exchangeMarketId = symbols
                        .FirstOrDefault(x => x.Item1.StartsWith(keyToMatch, StringComparison.InvariantCultureIgnoreCase)).Item2;

                    if (exchangeMarketId is not null) break;

                    var synonym = GetSynonym(keyToMatch);

                    if (!string.IsNullOrWhiteSpace(synonym))
                    {
                        exchangeMarketId = symbols.FirstOrDefault(x =>
                            x.Item1.StartsWith(synonym, StringComparison.InvariantCultureIgnoreCase)).Item2;

                        if (exchangeMarketId is not null) break;
                    }

                    // Drops the last character before the next, shorter attempt.
                    keyToMatch = keyToMatch[..^1];
                }

                return exchangeMarketId is not null ? (item.Item1, exchangeMarketId, true) : (item.Item1, null, false);
            }).Where(x => x.Item1 is not null || x.Item2 is not null || x.Item3).ToArray();
        }).Result;
    }

    /// <summary>
    /// Exact-key lookups only, so a synonym can be found only for a key of exactly that text; the
    /// oil pair maps both ways.
    /// </summary>
    private static string? GetSynonym(string keyToMatch)
    {
        if(keyToMatch == "UK100") return "FTSE100";
        if(keyToMatch == "UK250") return "FTSE250";
        if(keyToMatch == "JPN225") return "NIKKEI225";
        if(keyToMatch == "USOIL") return "XTIUSD";
        if(keyToMatch == "XTIUSD") return "USOIL";

        return null;
    }

    [GeneratedRegex("[^A-Za-z0-9]+")]
    private static partial Regex MyRegex();
}
