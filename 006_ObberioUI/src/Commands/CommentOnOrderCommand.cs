/*
 * Posts a comment on an order to the backend: a client from the factory sends the text as JSON to
 * the order's comments endpoint, tagged with the execution provider.
 */
using Obberio.Infrastructure.Services;
using Obberio.Infrastructure.Extensions;
using Obberio.UI.Core.Commands;

namespace Obberio.UI.Commands;

public class CommentOnOrderCommand : ICommentOnOrderCommand
{
    private readonly IObberioHttpClientFactory obberioClientFactory;

    public CommentOnOrderCommand(IObberioHttpClientFactory obberioClientFactory)
    {
        this.obberioClientFactory = obberioClientFactory;
    }

    public async Task Execute(string orderId, string executionProvider, string commentText)
    {
        var client = obberioClientFactory.Create();
        var body = new { Comment = commentText }.ToJsonStringContent();
        using var response = await client.PostAsync($"api/orders/{orderId}/comments?executionProvider={executionProvider}", body).ConfigureAwait(false);
        // A non-success status code throws an HttpRequestException back to the caller.
        response.EnsureSuccessStatusCode();
    }
}
