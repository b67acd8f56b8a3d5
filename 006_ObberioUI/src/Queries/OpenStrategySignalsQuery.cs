/*
 * Fetches the open signals of one strategy from the copy-trade service through the cache, keyed by
 * request URI, emitting any cached list and then the server's. GetRemote maps each JSON entry to
 * SignalModel without strategy fields. It uses the instrument for market id and name, and the
 * current price and last update for the close fields. StrategyActivityQuery combines this result
 * with closed signals.
 */
using System.Net.Http.Json;
using System.Reactive.Linq;
using Akavache;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Services;
using Obberio.UI.Models;

namespace Obberio.UI.Queries;

public class OpenStrategySignalsQuery(IObjectBlobCache cache, ICopyTradeHttpClientFactory copyTradeHttpClientFactory)
{
    public IObservable<IEnumerable<SignalModel>> Get(int strategyId)
    {
        var uri = $"/api/strategies/{strategyId}/signals/open";

        return cache.GetAndFetchLatest(uri, () => GetRemote(uri));
    }

    private async Task<IEnumerable<SignalModel>> GetRemote(string uri)
    {
        // A non-success status throws here and fails the observable; a JSON null body gives an
        // empty array.
        var results = await copyTradeHttpClientFactory.Create().GetFromJsonAsync<ResponseDto[]>(uri).ConfigureAwait(false);

        // Unlike the copier query, the projection is returned lazily rather than copied into an
        // array.
        return results?.Select(x => new SignalModel
        {
            ExecutionProvider = x.ServerCode,
            ExternalId = x.TradeId,
            Direction = x.Direction,
            Quantity = x.Quantity,
            OpenPrice = x.OpenPrice,
            MarketId = x.Instrument,
            MarketName = x.Instrument,
            OpenTimestamp = x.OpenTimestamp,
            ClosePrice = x.CurrentPrice,
            CurrentPrice = x.CurrentPrice,
            CloseTimestamp = x.LastUpdate,
            StopPrice = x.StopPrice,
            LimitPrice = x.LimitPrice,
            UnrealisedProfit = x.UnrealisedProfit,
            CurrencyCode = x.CurrencyCode

        }) ?? Array.Empty<SignalModel>();
    }

    private class ResponseDto
    {
        public string? ServerCode { get; set; }
        public string? Instrument { get; set; }
        public string? TradeId { get; set; }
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
}
