/*
 * Exposes the product, market, currency, direction and sizing values of a trade in one shape, so
 * profit-related code can take any type that carries them. Quantity, BetPer and
 * QuantityConversionFactor are nullable and may be unset.
 */
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;

namespace Obberio.Domain.Extensions
{
    public interface IProfitable
    {
         ProductType ProductType { get; set; }

         string MarketId { get; set; }

         string CurrencyCode { get; set; }

         EnuTradeDirection TradeDirection { get; set; }

         decimal? Quantity { get; set; }

         decimal? BetPer { get; set; }

         decimal? QuantityConversionFactor { get; set; }
    }
}
