/*
 * Fetches one execution provider's details by code and caches them under the request URL with no
 * expiry, so after the first success every Get for that code returns the stored model without
 * calling the server. GetRemoteExecutionProvider checks the status, reads the JSON into
 * ResponseDto and copies its fields into an ExecutionProviderModel.
 */
using System.Net.Http.Json;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Akavache;
using Obberio.Infrastructure.Services;
using Obberio.UI.Models;

namespace Obberio.UI.Queries;

public class ExecutionProviderQuery : IExecutionProviderQuery
{
    private readonly ICopyTradeHttpClientFactory copyTradeHttpClientFactory;
    private readonly IBlobCache cache;

    public ExecutionProviderQuery(ICopyTradeHttpClientFactory copyTradeHttpClientFactory, IBlobCache cache)
    {
        this.copyTradeHttpClientFactory = copyTradeHttpClientFactory;
        this.cache = cache;
    }

    public async Task<ExecutionProviderModel> Get(string executionProvider)
    {
        // The code goes into the path as given, and the same string is the cache key.
        var url = $"api/servers/{executionProvider}";

        return await cache
            .GetOrFetchObject(url, () => GetRemoteExecutionProvider(url))
            .ToTask()
            .ConfigureAwait(false);
    }

    private record ResponseDto
    {
        public string Name { get; set; } = default!;
        public string Code { get; set; } = default!;
        public string Vendor { get; set; } = default!;
        public string Uri { get; set; } = default!;
        public BrokerDto Broker { get; set; } = default!;
    }

    private record BrokerDto
    {
        public string Code { get; set; } = default!;
        public string Name { get; set; } = default!;
    }

    private async Task<ExecutionProviderModel> GetRemoteExecutionProvider(string url)
    {
        using var response = await copyTradeHttpClientFactory
            .Create().GetAsync(url);

        // A non-success status throws here, so the awaited Get rethrows the HttpRequestException
        // and nothing is cached.
        response.EnsureSuccessStatusCode();

        var dto = await response.Content
            .ReadFromJsonAsync<ResponseDto>().ConfigureAwait(false);

        return new ExecutionProviderModel()
        {
            BrokerCode = dto!.Broker?.Code,
            ExecutionProviderCode = dto.Code,
            ExecutionProviderUrl = dto.Uri,
            ExecutionProviderVendor = dto.Vendor,
            Name = dto.Name
        };
    }
}
