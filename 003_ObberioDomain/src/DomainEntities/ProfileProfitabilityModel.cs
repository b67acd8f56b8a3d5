/*
 * Pairs a currency code with an unrealised PnL that may be null.
 */
namespace Obberio.Domain.DomainEntities
{
    public class ProfileProfitabilityModel
    {
        public string CurrencyCode { get; set; }

        public decimal? UnrealisedPnl { get; set; }
    }
}
