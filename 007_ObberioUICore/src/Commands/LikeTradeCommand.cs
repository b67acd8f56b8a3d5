/*
 * Likes a trade or an order on the server by posting an empty body to a like endpoint chosen by
 * isOrder.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Net.Http.Headers;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Commands;

namespace Obberio.UI.Core.Commands
{
    public class LikeTradeCommand
        : ILikeCommand {

        private readonly IObberioHttpClientFactory obberioClientFactory;

        public LikeTradeCommand(
            IObberioHttpClientFactory obberioClientFactory) {

            this.obberioClientFactory = obberioClientFactory;
        }

        public async Task Execute(string tradeId, bool isOrder, string executionProvider) {
            // For example, isOrder true with id 42 gives api/orders/42/like?executionProvider=...,
            // while false gives api/trades/42/like.
            var type = isOrder ? "orders" : "trades";
            var content = new StringContent("");
            // StringContent sets a text/plain content type by default. Clearing it sends the empty
            // body with no Content-Type header.
            content.Headers.ContentType = null;
            
            using (var response = await obberioClientFactory.Create()
                .PostAsync($"api/{type}/{tradeId}/like?executionProvider={executionProvider}", content))
            {
                response.EnsureSuccessStatusCode();
            }
        }
    }
}
