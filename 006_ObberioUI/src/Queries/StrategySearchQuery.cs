/*
 * Searches strategies by a free-text filter, going to the server on each call with no caching,
 * limited to the white-label broker and to the execution server when one is set.
 */
using System.Net.Http.Json;
using System.Threading.Tasks;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Services;
using Obberio.UI.Models;

namespace Obberio.UI.Queries;

public class StrategySearchQuery
{
    private readonly ICopyTradeHttpClientFactory copyTradeHttpClientFactory;
    private readonly IExecutionSettings executionSettings;

    public StrategySearchQuery(ICopyTradeHttpClientFactory copyTradeHttpClientFactory, IExecutionSettings executionSettings)
    {
        this.copyTradeHttpClientFactory = copyTradeHttpClientFactory;
        this.executionSettings = executionSettings;
    }

    public async Task<IEnumerable<StrategySearchModel>> Get(string searchTerm, CancellationToken cancellationToken)
    {
        // The term is escaped for the query string, and a null term sends an empty filter.
        var uri = $"api/strategies?filter={Uri.EscapeDataString(searchTerm ?? string.Empty)}&wl={AppConfig.Settings.WhiteLabelBroker}";
        var executionProvider = executionSettings.GetExecutionProvider();
        if (!string.IsNullOrWhiteSpace(executionProvider))
        {
            uri += $"&server={executionProvider}";
        }

        return await GetRemoteItems(uri, cancellationToken).ConfigureAwait(false);
    }

    private async Task<IEnumerable<StrategySearchModel>> GetRemoteItems(string uri, CancellationToken cancellationToken)
    {
        var client = copyTradeHttpClientFactory.Create();

        // Cancelling the token aborts the request with an OperationCanceledException; a
        // non-success status throws an HttpRequestException.
        return await client.GetFromJsonAsync<StrategySearchModel[]>(uri, cancellationToken).ConfigureAwait(false);
    }
}
