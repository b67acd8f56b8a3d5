/*
 * Sends one copier's auto-copy settings for one strategy to the server as a JSON PUT, and throws
 * when the server answers with a non-success status.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Obberio.Infrastructure.Extensions;
using Obberio.Infrastructure.Services;
using Obberio.UI.Models;

namespace Obberio.UI.Commands;

public class UpdateAutoCopyCommand : IUpdateAutoCopyCommand
{
    private readonly ICopyTradeHttpClientFactory _httpClientFactory;

    public UpdateAutoCopyCommand(ICopyTradeHttpClientFactory httpClientFactory)
    {
        _httpClientFactory = httpClientFactory;
    }
    
    public async Task Execute(AutoCopyModel model)
    {
        // The request body and the response are both disposed when Execute exits, including when
        // the status check throws.
        using var requestBody = model.ToJsonStringContent();
        using var response = await _httpClientFactory.Create()
                .PutAsync($"api/copiers/{model.CopierId}/strategies/{model.StrategyId}/copy-settings",
                    requestBody).ConfigureAwait(false);
        
        response.EnsureSuccessStatusCode();
    }
}
