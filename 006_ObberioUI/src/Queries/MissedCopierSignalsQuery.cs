/*
 * Lists trading signals that the current copier missed, read from the copy-trade service through
 * the cache. Get returns an empty observable when no copier id is set. Otherwise the profile and
 * copier ids form a URI that is both cache key and request path. GetRemote treats 404 as an empty
 * list and throws on other failures. It drops entries without a strategy and flattens strategy and
 * signal fields into MissedSignalModel.
 */
using System.Net;
using System.Net.Http.Json;
using System.Reactive.Linq;
using Akavache;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Services;
using Obberio.UI.Models;

namespace Obberio.UI.Queries;

public class MissedCopierSignalsQuery(
    IObjectBlobCache cache,
    ICopyTradeHttpClientFactory copyTradeHttpClientFactory,
    IExecutionSettings executionSettings,
    IUserSettings userSettings)
{
    public IObservable<IEnumerable<MissedSignalModel>> Get()
    {
        var copierId = executionSettings.GetCopierId();

        if (copierId == null)
        {
            // Empty completes without emitting, so subscribers receive no list at all, not an
            // empty one.
            return Observable.Empty<IEnumerable<MissedSignalModel>>();
        }

        var uri = $"/api/profiles/{userSettings.GetProfileId()}/copiers/{copierId}/signals/missed";

        return cache.GetAndFetchLatest(uri, () => GetRemote(uri));
    }

    private async Task<IEnumerable<MissedSignalModel>> GetRemote(string uri)
    {
        using var response = await copyTradeHttpClientFactory.Create().GetAsync(uri).ConfigureAwait(false);

        if (response.StatusCode == HttpStatusCode.NotFound)
        {
            return Array.Empty<MissedSignalModel>();
        }

        response.EnsureSuccessStatusCode();

        var results = await response.Content.ReadFromJsonAsync<ResponseDto[]>().ConfigureAwait(false);

        // Rows without a strategy are filtered out because the projection dereferences Strategy; a
        // missing signal leaves TradeId, Instrument and Quantity null.
        return results?.Where(x => x.Strategy != null).Select(x => new MissedSignalModel
        {
            StrategyId = x.Strategy!.Id,
            StrategyName = x.Strategy.Name,
            StrategyLastUploaded = x.Strategy.ImageUploaded,
            Timestamp = x.Timestamp,
            Reason = x.Reason,
            TradeId = x.Signal?.TradeId,
            Instrument = x.Signal?.Instrument,
            Quantity = x?.Signal?.Quantity
        }) ?? Array.Empty<MissedSignalModel>();
    }

    private class ResponseDto
    {
        public StrategyDto? Strategy { get; set; }
        public DateTime Timestamp { get; set; }
        public string? Reason { get; set; }
        public SignalDto? Signal { get; set; }
    }

    private class SignalDto
    {
        public string? TradeId { get; set; }
        public string? Instrument { get; set; }
        public decimal Quantity { get; set; }
    }

    private class StrategyDto
    {
        public int Id { get; set; }
        public string? Name { get; set; }
        public DateTime? ImageUploaded { get; set; }
    }
}
