/*
 * Answers market name searches against the symbols on the MT4 quote client that are open for
 * trading. Each non-empty search rebuilds the market list, calling GetSymbolInfo once per symbol.
 * It then filters that list with IsMatch.
 */
using System.Collections.Immutable;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.Execution.MT4.Extensions;
using Obberio.Execution.MT4.Services;
using Obberio.Infrastructure;
using TradingAPI.MT4Server;

namespace Obberio.Execution.MT4.Queries;

internal class MarketSearchQuery : IMarketSearchQuery
{
    private readonly QuoteConnectionManager quoteConnectionManager;
    private readonly IExecutionSettings executionSettings;
    /// <summary>
    /// Overwritten by each non-empty search and read straight after, within the same Get.
    /// </summary>
    private List<MarketSearchResultModel>? markets;

    public MarketSearchQuery(
        QuoteConnectionManager quoteConnectionManager,
        IExecutionSettings executionSettings)
    {
        this.quoteConnectionManager = quoteConnectionManager;
        this.executionSettings = executionSettings;
    }

    public Task<IEnumerable<MarketSearchResultModel>> Get(
        string term,
        CancellationToken cancellationToken)
    {
        // An empty term returns nothing before any symbol is queried.
        if (string.IsNullOrEmpty(term))
        {
            return Task.FromResult(Array.Empty<MarketSearchResultModel>().AsEnumerable());
        }

        this.CreateMarketsList();

        if (this.markets is null)
        {
            return Task.FromResult(Array.Empty<MarketSearchResultModel>().AsEnumerable());
        }

        return Task.FromResult(
            this.markets.Where(x => this.IsMatch(x, term)).ToList().AsEnumerable());
    }

    private void CreateMarketsList()
    {
        QuoteClient client = this.quoteConnectionManager.GetClient();
        var symbols = client.Symbols;
        var executionProvider = this.executionSettings.GetExecutionProvider();

        // Capacity is the full symbol count, although only tradeable symbols are added.
        this.markets = new List<MarketSearchResultModel>(client.Symbols.Length);

        foreach (var symbol in symbols)
        {
            // Only symbols whose Ex.trade equals 2 are listed, matching IsAllowedToTrade in
            // MarketDetailQuery.
            if (client.GetSymbolInfo(symbol).Ex.trade == 2)
            {
                this.markets.Add(new MarketSearchResultModel
                {
                    Id = symbol,
                    ExecutionProvider = executionProvider,
                    Name = symbol
                });
            }
        }
    }

    /// <summary>
    /// A prefix matches at any length, but a substring match needs a term of three or more
    /// characters. With "us", USDJPY matches and EURUSD does not; with "usd", both match. Id and
    /// Name are both the symbol here, so the two checks give the same answer.
    /// </summary>
    private bool IsMatch(MarketSearchResultModel market, string term)
    {
        if (market == null || string.IsNullOrEmpty(term))
        {
            return false;
        }

        return market.Name.StartsWith(term, StringComparison.OrdinalIgnoreCase) ||
               (term.Length > 2 && market.Name.ToLowerInvariant().Contains(term.ToLowerInvariant())) ||
               market.Id.StartsWith(term, StringComparison.OrdinalIgnoreCase) ||
               (term.Length > 2 && market.Id.ToLowerInvariant().Contains(term.ToLowerInvariant()));
    }
}
