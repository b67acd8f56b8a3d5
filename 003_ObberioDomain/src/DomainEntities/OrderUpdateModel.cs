/*
 * An order change holding market, level, currency and quantity; its numeric values are not
 * nullable.
 */
namespace Obberio.Domain.DomainEntities
{
    public class OrderUpdateModel
    {
        public string MarketId { get; set; }

        public string MarketName { get; set; }

        public decimal Level { get; set; }

        public string CurrencyCode { get; set; }

        public decimal Quantity { get; set; }
    }
}
