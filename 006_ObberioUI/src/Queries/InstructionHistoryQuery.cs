/*
 * Fetches the event history of an order or a trade and caches it in Akavache under the request
 * URL, so a cached history is emitted first and a fresh one follows. The JSON body is read as feed
 * events and handed to MapToExecutionProvider with the market matches query.
 */
using System.Net.Http;
using System.Reactive.Linq;
using System.Text.Json;
using Akavache;
using Microsoft.Extensions.Logging;
using Obberio.Domain.Queries;
using Obberio.Infrastructure.Services;
using Obberio.UI.Extensions;
using Obberio.UI.Models;
using Obberio.UI.Core.Queries;

namespace Obberio.UI.Queries;

public class InstructionHistoryQuery : IInstructionHistoryQuery
{
    readonly IObjectBlobCache cache;
    readonly IObberioHttpClientFactory httpClientFactory;
    readonly IMarketMatchesQuery marketMatchesQuery;

    public InstructionHistoryQuery(IObjectBlobCache cache, IObberioHttpClientFactory httpClientFactory,
        IMarketMatchesQuery marketMatchesQuery)
    {
        this.cache = cache;
        this.httpClientFactory = httpClientFactory;
        this.marketMatchesQuery = marketMatchesQuery;
    }

    public IObservable<IEnumerable<FeedEventModel>> Get(string id, bool isOrder, string executionProvider)
    {
        // isOrder picks the orders or trades path; the execution provider is always passed as a
        // query parameter, so each provider's history is cached under its own key.
        string url = isOrder
            ? $"api/orders/{id}/history?executionProvider={executionProvider}"
            : $"api/trades/{id}/history?executionProvider={executionProvider}";

        return this.cache.GetAndFetchLatest(url, () => this.GetRemoteEvents(url));
    }

    private async Task<IEnumerable<FeedEventModel>> GetRemoteEvents(string url)
    {
        using HttpResponseMessage response = await this.httpClientFactory.Create().GetAsync(url).ConfigureAwait(false);
        response.EnsureSuccessStatusCode();

        return JsonSerializer.Deserialize<List<FeedEventModel>>(
                await response.Content.ReadAsStringAsync().ConfigureAwait(false))
            .MapToExecutionProvider(this.marketMatchesQuery);
    }
}
