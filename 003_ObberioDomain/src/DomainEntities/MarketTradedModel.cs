/*
 * Pairs a market with a count.
 */
namespace Obberio.Domain.DomainEntities
{
  public class MarketTradedModel
  {
    public string MarketId { get; set; }
    public string MarketName { get; set; }
    public int Count { get; set; }
  }
}
