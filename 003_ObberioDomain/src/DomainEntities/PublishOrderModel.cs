/*
 * Identifies an order to publish by its order id and execution provider.
 */
using Obberio.Domain.DomainEntities.Interfaces;

namespace Obberio.Domain.DomainEntities
{
    public class PublishOrderModel : IPublishModel
    {
        public string OrderId { get; set; }

        public string ExecutionProvider { get; set; }
    }
}
