/*
 * Posts a comment on an order to the server. The body is built by ToJsonStringContent from an
 * object whose only property is Comment.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Obberio.Chat;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Commands;

namespace Obberio.UI.Core.Commands
{
    public class CommentOnOrderCommand
        : ICommentOnOrderCommand {

        private readonly IObberioHttpClientFactory obberioClientFactory;

        public CommentOnOrderCommand(
            IObberioHttpClientFactory obberioClientFactory) {

            this.obberioClientFactory = obberioClientFactory;
        }

        public async Task Execute(string orderId,
            string executionProvider,
            string commentText) {
            
            var content = new { Comment = commentText }.ToJsonStringContent();

            // The order id and the provider go into the path and the query string as given. A
            // non-success status throws, and the response is disposed either way.
            using (var response = await obberioClientFactory.Create()
                .PostAsync($"api/orders/{orderId}/comments?executionProvider={executionProvider}", content))
            {
                response.EnsureSuccessStatusCode();
            }
        }
    }
}
