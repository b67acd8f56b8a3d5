/*
 * Sets the trade fields an implementing type must expose, each readable and writable.
 */
using Obberio.Domain.Enums;

namespace Obberio.Domain.DomainEntities
{
  public interface IProfitable
  {
    ProductType ProductType { get; set; }
    string MarketId { get; set; }
    string CurrencyCode { get; set; }
    TradeDirection TradeDirection { get; set; }
    /// <summary>
    /// The three sizing values are nullable, so check them before using them.
    /// </summary>
    decimal? Quantity { get; set; }
    decimal? BetPer { get; set; }
    decimal? QuantityConversionFactor { get; set; }
  }
}
