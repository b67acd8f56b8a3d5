/*
 * Reads a copier's copy settings for one strategy, serving the cached copy first and then the
 * server's current one.
 */
using System.Net;
using System.Net.Http.Json;
using Akavache;
using Obberio.Infrastructure.Services;
using Obberio.UI.Models;

namespace Obberio.UI.Queries;

public class AutoCopyQuery: IAutoCopyQuery{
    private readonly ICopyTradeHttpClientFactory httpClientFactory;
    private readonly IObjectBlobCache cache;

    public AutoCopyQuery(ICopyTradeHttpClientFactory httpClientFactory, IObjectBlobCache cache)
    {
        this.httpClientFactory = httpClientFactory;
        this.cache = cache;
    }

    public IObservable<AutoCopyModel> Get(int copierId, int strategyId)
    {
        var uri = $"api/copiers/{copierId}/strategies/{strategyId}/copy-settings";
        // The relative URI is also the cache key, so each copier and strategy pair is cached on
        // its own, and GetAndFetchLatest can emit the cached value and then the fetched one.
        return cache.GetAndFetchLatest<AutoCopyModel>(uri, async () => await Get(uri));
    }

    private async Task<AutoCopyModel?> Get(string uri)
    {
        try
        {
            var client = httpClientFactory.Create();
            return await client.GetFromJsonAsync<AutoCopyModel>(uri).ConfigureAwait(false);
        }
        catch (HttpRequestException e) when (e.StatusCode == HttpStatusCode.NotFound)
        {
            // A 404 gives null instead of an error, while other HTTP failures propagate.
            return null;
        }
    }
}
