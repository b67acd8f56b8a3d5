/*
 * A request naming an order by ExternalId and its execution provider.
 */
namespace Obberio.Domain.DomainEntities
{
    public class PublishOrderRequest
    {
        public string ExternalId { get; set; }
        public string ExecutionProvider { get; set; }
    }
}
