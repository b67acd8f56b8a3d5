/*
 * Posts a shared order or trade into a group's message stream. Each Execute overload builds an
 * anonymous instruction from the item id, its execution provider and the matching shared
 * EventDescription as text. It hands that to Post with the path segment order or trade. Post turns
 * 403 into NotAllowedToPublishException and any other non-success status into
 * HttpRequestException.
 */
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Queries;

namespace Obberio.UI.Core.Commands
{
    /// <summary>
    /// Posts a trade or an order to a group's messages, as shared.
    /// </summary>
    public class PublishToGroupCommand : IPublishToGroupCommand
    {
        private readonly IObberioHttpClientFactory obberioHttpClientFactory;

        public PublishToGroupCommand(IObberioHttpClientFactory obberioHttpClientFactory)
        {
            this.obberioHttpClientFactory = obberioHttpClientFactory;
        }

        public Task Execute(string groupId, PublishOrderModel orderModel) =>
            Post(groupId, "order", new { orderModel.OrderId, orderModel.ExecutionProvider, EventDescription = EventDescription.OrderShared.ToString() });

        public Task Execute(string groupId, PublishTradeModel tradeModel) =>
            Post(groupId, "trade", new { tradeModel.TradeId, tradeModel.ExecutionProvider, EventDescription = EventDescription.TradeShared.ToString() });

        private async Task Post(string groupId, string kind, object instruction)
        {
            using (var response = await obberioHttpClientFactory.Create()
                .PostAsync($"api/groups/{groupId}/messages/{kind}", instruction.ToJsonStringContent())
                .ConfigureAwait(false))
            {
                // This is checked before EnsureSuccessStatusCode so that a refusal by the group
                // can be told apart from other failures. In the other order, 403 would surface as
                // a plain HttpRequestException.
                if (response.StatusCode == System.Net.HttpStatusCode.Forbidden)
                {
                    throw new NotAllowedToPublishException();
                }

                response.EnsureSuccessStatusCode();
            }
        }

        /// <summary>
        /// The group does not let the user publish (the server answers 403 Forbidden).
        /// </summary>
        public class NotAllowedToPublishException : System.Exception
        {
        }
    }
}
