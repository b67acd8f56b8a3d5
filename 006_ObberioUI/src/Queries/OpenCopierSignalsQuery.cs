/*
 * Fetches the open signals of one copier from the copy-trade service, emitting any cached list
 * first and then the fresh one, keyed by the request URI. GetRemote reads a JSON array and maps
 * each entry to SignalModel, including the strategy id and name. Close price and close timestamp
 * are filled from the current price and last update.
 */
using System.Net.Http.Json;
using System.Reactive.Linq;
using Akavache;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Services;
using Obberio.UI.Models;

namespace Obberio.UI.Queries;

public class OpenCopierSignalsQuery(IObjectBlobCache cache, ICopyTradeHttpClientFactory copyTradeHttpClientFactory)
{
    public IObservable<IEnumerable<SignalModel>> Get(int copierId)
    {
        var uri = $"/api/copiers/{copierId}/signals/open";

        return cache.GetAndFetchLatest(uri, () => GetRemote(uri));
    }

    private async Task<IEnumerable<SignalModel>> GetRemote(string uri)
    {
        // GetFromJsonAsync throws on a non-success status, so a 404 fails the observable rather
        // than giving an empty list; a JSON null body gives an empty array.
        var results = await copyTradeHttpClientFactory.Create().GetFromJsonAsync<ResponseDto[]>(uri).ConfigureAwait(false);

        // Each entry needs a strategy, since Strategy is dereferenced without a check. Instrument
        // serves as both market id and name, and ToArray materialises the list before it is
        // cached.
        return results?.Select(x => new SignalModel
        {
            StrategyId = x.Strategy!.Id,
            StrategyName = x.Strategy.Name,
            MarketId = x.Instrument,
            MarketName = x.Instrument,
            ExecutionProvider = x.ServerCode,
            ExternalId = x.TradeId,
            Direction = x.Direction,
            Quantity = x.Quantity,
            OpenPrice = x.OpenPrice,
            OpenTimestamp = x.OpenTimestamp,
            ClosePrice = x.CurrentPrice,
            CurrentPrice = x.CurrentPrice,
            CloseTimestamp = x.LastUpdate,
            StopPrice = x.StopPrice,
            LimitPrice = x.LimitPrice,
            UnrealisedProfit = x.UnrealisedProfit,
            CurrencyCode = x.CurrencyCode

        }).ToArray() ?? Array.Empty<SignalModel>();
    }

    private class ResponseDto
    {
        public StrategyDto? Strategy { get; set; }
        public string? ServerCode { get; set; }
        public string? TradeId { get; set; }
        public string? Instrument { get; set; }
        public TradeDirection? Direction { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? OpenPrice { get; set; }
        public DateTime? OpenTimestamp { get; set; }
        public decimal? CurrentPrice { get; set; }
        public DateTime? LastUpdate { get; set; }
        public decimal? StopPrice { get; set; }
        public decimal? LimitPrice { get; set; }
        public decimal? UnrealisedProfit { get; set; }
        public string? CurrencyCode { get; set; }
    }

    private class StrategyDto
    {
        public int Id { get; set; }
        public string? Name { get; set; }
    }
}
