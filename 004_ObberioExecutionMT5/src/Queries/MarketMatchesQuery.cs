/*
 * Maps pairs of external market ids to symbols on the MT5 quote server and reports, for each pair,
 * the matched symbol and whether it is supported. Matching tries the exact symbol first, then a
 * symbol starting with the id's first six characters, then a symbol starting with a fixed synonym
 * of that key. A static flag makes the connection wait happen once per process, and the caller
 * blocks until the thread pool task completes.
 */
using Obberio.Domain.Queries;
using Obberio.Execution.MT5.Services;
using mtapi.mt5;

namespace Obberio.Execution.MT5.Queries
{
    internal class MarketMatchesQuery : IMarketMatchesQuery
    {
        /// <summary>
        /// Static, so all instances share it: once one call has waited, no later call waits for the
        /// connection again.
        /// </summary>
        private static bool hasCheckedConnection;
        private ApiConnectionManager apiConnectionManager;

        public MarketMatchesQuery(ApiConnectionManager apiConnectionManager)
        {
            this.apiConnectionManager = apiConnectionManager;
        }

        public IEnumerable<(string interestedMarketId, string externalMarketId, bool isSupported)> Get(IEnumerable<(string externalId, string externalIdToMatch)> items)
        {
            return Task.Run(
                async () =>
                {
                    var client = this.apiConnectionManager.GetClient(false);

                    // Without a client, each pair comes back unchanged and marked unsupported.
                    if (client == null)
                    {
                        return items.Select(x => (x.externalId, x.externalIdToMatch, false)).ToArray();
                    }

                    if (!hasCheckedConnection)
                    {
                        await this.apiConnectionManager.WaitForConnection().ConfigureAwait(continueOnCapturedContext: false);
                        hasCheckedConnection = true;
                    }
                    // When the manager flags the server as unsupported or the client is
                    // disconnected, every item gets a null match and false.
                    if (this.apiConnectionManager.IsNotSupported || !client.Connected)
                    {
                        return items.Select(x => (x.externalId, null as string, false)).ToArray();
                    }
                    else
                    {
                        return items.Select(item =>
                        {
                            if (string.IsNullOrWhiteSpace(item.externalId))
                            {
                                return (item.externalId, item.externalIdToMatch, false);
                            }

                            var isLinked = client.Symbols.Exist(item.externalId);
                            if (isLinked)
                            {
                                return (item.externalId, item.externalId, isLinked);
                            }
                            else
                            {
                                // Takes a prefix of up to six characters, so "EURUSD.pro" gives
                                // "EURUSD", while a shorter id is used whole.
                                var keyToMatch = item.externalId[..Math.Min(item.externalId.Length, 6)];
                                if (string.IsNullOrWhiteSpace(keyToMatch))
                                {
                                    return (item.externalId, null, false);
                                }
                                var matchedMarket = client.Symbols.ExistStartsWith(keyToMatch);
                                if (matchedMarket != null)
                                {
                                    return (item.externalId, matchedMarket, true);
                                }
                                else
                                {
                                    // The synonym is tried on the six-character key and then on
                                    // its first five characters; "UK100.cash" gives "UK100.",
                                    // which has no synonym, then "UK100", which maps to "FTSE100".
                                    var synonym = GetSynonym(keyToMatch) ?? GetSynonym(keyToMatch[..Math.Min(keyToMatch.Length, 5)]);
                                    if (!string.IsNullOrWhiteSpace(synonym))
                                    {
                                        matchedMarket = client.Symbols.ExistStartsWith(synonym);
                                        if (matchedMarket != null)
                                        {
                                            return (item.externalId, matchedMarket, true);
                                        }
                                    }
                                    return (item.externalId, null, false);
                                }
                            }
                        }).Where(x => x.Item2 != null || x.Item1 != null || x.Item3).ToArray();
                    }
                }).Result;
        }

        /// <summary>
        /// Fixed table from exact keys to an alternative symbol prefix; USOIL and XTIUSD map to
        /// each other, and any other key gives null.
        /// </summary>
        private static string GetSynonym(string keyToMatch)
        {
            if (keyToMatch == "UK100")
            {
                return "FTSE100";
            }
            else if (keyToMatch == "UK250")
            {
                return "FTSE250";
            }
            else if (keyToMatch == "JPN225")
            {
                return "NIKKEI225";
            }
            else if (keyToMatch == "USOIL")
            {
                return "XTIUSD";
            }
            else if (keyToMatch == "XTIUSD")
            {
                return "USOIL";
            }

            return null;
        }
    }
}
