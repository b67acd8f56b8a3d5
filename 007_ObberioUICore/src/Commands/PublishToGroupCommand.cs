using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Rpc;

namespace Obberio.UI.Core.Commands
{
    /// <summary>
    /// Posts a trade or an order of the user's broker account to a group's messages.
    /// </summary>
    public class PublishToGroupCommand : IPublishToGroupCommand
    {
        private readonly IObberioHttpClientFactory obberioHttpClientFactory;

        public PublishToGroupCommand(IObberioHttpClientFactory obberioHttpClientFactory)
        {
            this.obberioHttpClientFactory = obberioHttpClientFactory;
        }

        public Task Execute(string groupId, PublishOrderModel orderModel) => Post($"api/groups/{groupId}/messages/order", orderModel);

        public Task Execute(string groupId, PublishTradeModel tradeModel) => Post($"api/groups/{groupId}/messages/trade", tradeModel);

        private async Task Post(string requestUrl, object model)
        {
            using var content = model.ToJsonStringContent();
            using var response = await obberioHttpClientFactory.Create().PostAsync(requestUrl, content).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
        }
    }
}
