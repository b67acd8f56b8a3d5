/*
 * Identifies a trade to publish by its trade id and execution provider.
 */
using Obberio.Domain.DomainEntities.Interfaces;

namespace Obberio.Domain.DomainEntities
{
    public class PublishTradeModel : IPublishModel
    {
        public string TradeId { get; set; }

        public string ExecutionProvider { get; set; }
    }
}
