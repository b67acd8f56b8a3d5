/*
 * A request naming a trade by ExternalId and its execution provider.
 */
namespace Obberio.Domain.DomainEntities
{
    public class PublishTradeRequest
    {
        public string ExternalId { get; set; }
        public string ExecutionProvider { get; set; }
    }
}
