/*
 * A market search hit: its id, its name and its execution provider.
 */
namespace Obberio.Domain.DomainEntities
{
    public class MarketSearchResultModel
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string ExecutionProvider { get; set; }
    }
}
