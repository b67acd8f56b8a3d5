/*
 * Loads one broker's details, or the list of brokers, from the copy-trade API and caches each
 * response under its request URL. Get awaits a single broker, while GetAll returns an observable
 * that can emit the cached list and then the fetched one. Each remote call deserializes the body
 * into the private response DTOs and maps them to BrokerModel objects.
 */
using System.Linq;
using Akavache;
using System.Net.Http;
using System.Reactive.Linq;
using Newtonsoft.Json;
using Obberio.Infrastructure.Services;
using Obberio.UI.Models;
using System.Text.Json;
using System.Reactive.Threading.Tasks;

namespace Obberio.UI.Queries;

public class BrokerQuery : IBrokerQuery
{
    private readonly ICopyTradeHttpClientFactory copyTradeHttpClientFactory;
    private readonly IBlobCache cache;

    public BrokerQuery
    (
        ICopyTradeHttpClientFactory copyTradeHttpClientFactory,
        IBlobCache cache
    )
    {
        this.copyTradeHttpClientFactory = copyTradeHttpClientFactory;
        this.cache = cache;
    }

    public async Task<BrokerModel> Get(string broker)
    {
        var url = $"api/brokers/{broker}";

        // ToTask completes with the last value the observable emits, so after a successful fetch
        // the awaited broker is the fresh one, not the cached copy.
        return await cache.GetAndFetchLatest(url, () => GetRemoteBroker(url)).ToTask().ConfigureAwait(false);
    }

    public IObservable<IEnumerable<BrokerModel>> GetAll()
    {
        var url = $"api/brokers";

        return cache.GetAndFetchLatest(url, () => GetRemoteBrokers(url));
    }

    private async Task<BrokerModel> GetRemoteBroker(string url)
    {
        using var response = await copyTradeHttpClientFactory.Create().GetAsync(url);
        // Any non-success status throws here, before the body is read.
        response.EnsureSuccessStatusCode();

        var responseBody = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
        // JsonSerializer is qualified in full because Newtonsoft.Json is also imported and both
        // namespaces define a type by that name.
        var dto = System.Text.Json.JsonSerializer.Deserialize<ResponseDto>(responseBody, Serializer.Settings);

        // A null Servers list becomes an empty array, and each execution provider takes the parent
        // broker's code.
        return new BrokerModel
        {
            BrokerCode = dto.Code,
            BrokerName = dto.Name,
            SignUpUrl = dto.SignUpUrl,
            AccountUrl = dto.AccountUrl,
            AdminFee = dto.AdminFee,
            ExecutionProviders = dto.Servers?.Select(x => new ExecutionProviderModel
            {
                BrokerCode = dto.Code,
                ExecutionProviderCode = x.Code,
                ExecutionProviderUrl = x.Uri,
                ExecutionProviderVendor = x.Vendor,
                Name = x.Name,
            }).ToArray() ?? Array.Empty<ExecutionProviderModel>(),
        };

    }

    private async Task<IEnumerable<BrokerModel>> GetRemoteBrokers(string url)
    {
        using var response = await copyTradeHttpClientFactory.Create().GetAsync(url);
        response.EnsureSuccessStatusCode();
        var responseBody = await response.Content.ReadAsStringAsync();
        var dtos = System.Text.Json.JsonSerializer.Deserialize<ResponseDto[]>(responseBody, Serializer.Settings);

        // The list mapping fills only code and name, leaving the URLs, fee and providers at their
        // defaults; Select is deferred, so the mapping runs when the result is enumerated.
        return dtos.Select(x => new BrokerModel
        {
            BrokerCode = x.Code,
            BrokerName = x.Name
        });
    }

    /// <summary>
    /// AdminFee is nullable and Servers may be null, which the single-broker mapping handles.
    /// </summary>
    private class ResponseDto
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string SignUpUrl { get; set; }
        public string AccountUrl { get; set; }
        public decimal? AdminFee { get; set; }
        public IEnumerable<ResponseDtoServer> Servers { get; set; }
    }

    private class ResponseDtoServer
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Vendor { get; set; }
        public string Uri { get; set; }
    }
}
