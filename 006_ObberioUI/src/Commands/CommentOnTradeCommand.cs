/*
 * Posts a comment on a trade. The text is wrapped in a JSON object with one commentText property
 * and sent to the trade's comments endpoint, with the execution provider added to the query string
 * as given.
 */
using System.Threading.Tasks;
using Obberio.Infrastructure.Analytics;
using Obberio.Infrastructure.Extensions;
using Obberio.Infrastructure.Services;
using Obberio.UI.Queries;
using System.Reactive.Threading.Tasks;

namespace Obberio.UI.Commands
{
    public class CommentOnTradeCommand : ICommentOnTradeCommand
    {
        private readonly IObberioHttpClientFactory _obberioClientFactory;

        public CommentOnTradeCommand(IObberioHttpClientFactory obberioClientFactory)
        {
            _obberioClientFactory = obberioClientFactory;
        }

        public async Task Execute(string tradeId, string executionProvider, string commentText)
        {
            var body = new { commentText }.ToJsonStringContent();

            using var response = await _obberioClientFactory.Create()
                .PostAsync($"api/trades/{tradeId}/comments?executionProvider={executionProvider}", body)
                .ConfigureAwait(false);

            // Any non-success status throws here, so a rejected comment reaches the caller as an
            // exception. The using declaration disposes the response either way.
            response.EnsureSuccessStatusCode();
        }
    }
}
