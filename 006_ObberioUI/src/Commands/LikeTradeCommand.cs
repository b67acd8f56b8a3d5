/*
 * Likes a trade or an order by posting an empty body to the matching like endpoint, with the
 * execution provider as a query parameter.
 */
using Obberio.Infrastructure.Services;
using Obberio.UI.Core.Commands;

namespace Obberio.UI.Commands;

public class LikeTradeCommand : ILikeCommand
{
    private readonly IObberioHttpClientFactory obberioClientFactory;

    public LikeTradeCommand(IObberioHttpClientFactory obberioClientFactory)
    {
        this.obberioClientFactory = obberioClientFactory;
    }

    public async Task Execute(string tradeId, bool isOrder, string executionProvider)
    {
        var pathPart = isOrder ? "orders" : "trades";
        var client = obberioClientFactory.Create();
        using var body = new StringContent("");
        // The empty body's Content-Type header is removed, so the POST carries no media type.
        body.Headers.ContentType = null;
        using var response = await client.PostAsync($"api/{pathPart}/{tradeId}/like?executionProvider={executionProvider}", body);
        response.EnsureSuccessStatusCode();
    }
}
