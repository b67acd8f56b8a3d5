/*
 * A held position: market, quantity, current price, OpenPnl and currency, with the numbers
 * defaulting to 0.
 */
namespace Obberio.Domain.DomainEntities
{
    public class PositionModel
    {
        public string Id { get; set; }

        public string MarketId { get; set; }

        public string MarketName { get; set; }

        public decimal Quantity { get; set; }

        public decimal CurrentPrice { get; set; }

        public decimal OpenPnl { get; set; }

        public string CurrencyCode { get; set; }
    }
}
