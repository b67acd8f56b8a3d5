/*
 * Searches tradable MT5 symbols by a term. The first non-empty search builds a list of symbols
 * whose group allows full trading and caches it in the markets field, and each search filters that
 * cached list. If building fails, the error is logged and the field is reset to null, so the
 * search returns empty and the next one tries to build again.
 */
using mtapi.mt5;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.Execution.MT5.Services;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Logging;

namespace Obberio.Execution.MT5.Queries;

internal class MarketSearchQuery : IMarketSearchQuery
{
    private readonly ApiConnectionManager apiConnectionManager;
    private readonly IExecutionSettings executionSettings;
    private readonly IDebugLogger debugLogger;
    /// <summary>
    /// Null means the list has not been built yet or the last build failed.
    /// </summary>
    private List<MarketSearchResultModel>? markets;

    public MarketSearchQuery(
        ApiConnectionManager apiConnectionManager,
        IExecutionSettings executionSettings,
        IDebugLogger debugLogger)
    {
        this.apiConnectionManager = apiConnectionManager;
        this.executionSettings = executionSettings;
        this.debugLogger = debugLogger;
    }

    public Task<IEnumerable<MarketSearchResultModel>> Get(string term, CancellationToken cancellationToken)
    {
        if (string.IsNullOrEmpty(term))
        {
            // Empty terms return at once, without building the list or using the connection.
            return Task.FromResult(Array.Empty<MarketSearchResultModel>().AsEnumerable());
        }

        CreateMarkets();

        return Task.FromResult(markets?.Where(x => IsMatch(x, term)).ToList().AsEnumerable() ?? Array.Empty<MarketSearchResultModel>().AsEnumerable());
    }

    private void CreateMarkets()
    {
        // Once a list exists, even an empty one, it is reused for the life of this instance.
        if (markets != null)
        {
            return;
        }

        try
        {
            CreateMarketsList();
        }
        catch (Exception ex)
        {
            this.debugLogger.WriteLine($"Unable to create markets list {ex}");
            // Discards any list left half-filled by a failure partway through the loop.
            markets = null;
        }
    }

    private void CreateMarketsList()
    {
        var client = apiConnectionManager.GetClient(false);

        var symbols = client.Symbols.Infos.ToArray();

        var executionProvider = executionSettings.GetExecutionProvider();

        // The capacity is the total symbol count, an upper bound because some symbols are skipped.
        markets = new List<MarketSearchResultModel>(symbols.Length);
        foreach (var info in symbols)
        {
            var group = client.Symbols.GetGroup(info.Key);
            if (group.TradeMode == TradeMode.SYMBOL_TRADE_MODE_FULL)
            {
                // Both Id and Name are set to the symbol key.
                markets.Add(new MarketSearchResultModel
                {
                    Id = info.Key,
                    ExecutionProvider = executionProvider,
                    Name = info.Key
                });
            }
        }
    }

    private static bool IsMatch(MarketSearchResultModel market, string term)
    {
        if (market == null || string.IsNullOrEmpty(term))
        {
            return false;
        }

        // A prefix match works for any term length, but a substring match needs more than two
        // characters: "US" matches "USDJPY" but not "EURUSD", while "USD" matches both.
        if (market.Name!.StartsWith(term, StringComparison.OrdinalIgnoreCase)
            || (term.Length > 2 && market.Name.ToLowerInvariant().Contains(term.ToLowerInvariant()))
            || market.Id!.StartsWith(term, StringComparison.OrdinalIgnoreCase)
            || (term.Length > 2 && market.Id.ToLowerInvariant().Contains(term.ToLowerInvariant())))
        {
            return true;
        }

        return false;
    }
}
