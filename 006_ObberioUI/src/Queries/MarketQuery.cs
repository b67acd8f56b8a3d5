/*
 * Loads market details for one external id and execution provider, emitting any cached copy first
 * and then the freshly fetched one. The built URL serves as both cache key and request path, so
 * each id/provider pair gets its own entry. GetRemote fetches and deserializes the body, and
 * MapDetail copies four fields into the domain model.
 */
using System.Text.Json;
using Akavache;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.Infrastructure.Services;

namespace Obberio.UI.Queries;

public class MarketQuery(
    IObjectBlobCache cache,
    IObberioHttpClientFactory client)
    : IMarketQuery
{
    const string baseUrl = "api/markets/";

    public IObservable<MarketDetailModel> Get(string externalId, string executionProvider)
    {
        // Example: id "X1" with provider "P" gives "api/markets/X1?executionProvider=P".
        var url = baseUrl + externalId + "?executionProvider=" + executionProvider;

        return cache.GetAndFetchLatest(url, async () => await GetRemote(url));
    }

    private async Task<MarketDetailModel> GetRemote(string targetUrl)
    {
        using var response = await client.Create().GetAsync(targetUrl).ConfigureAwait(false);
        response.EnsureSuccessStatusCode();

        var dto = JsonSerializer.Deserialize<MarketDto>(await response.Content.ReadAsStringAsync());

        return MapDetail(dto!);
    }

    private static MarketDetailModel MapDetail(MarketDto market) => new()
    {
        MarketId = market.MarketId,
        QuantityConversionFactor = market.QuantityConversionFactor,
        BetPer = market.BetPer,
        Name = market.Name
    };

    class MarketDto
    {
        public string? MarketId { get; set; }
        public string? Name { get; set; }
        public decimal? QuantityConversionFactor { get; set; }
        public decimal BetPer { get; set; }
    }
}
