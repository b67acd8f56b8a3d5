/*
 * One trading account within an execution account, with its product type, credentials, provider,
 * demo flag, currency, vendor, URL, offset and link type.
 */
namespace Obberio.Domain.DomainEntities
{
    public class TradingAccountModel
    {
        public string AccountId { get; set; }
        public ProductType AccountType { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string ExecutionProvider { get; set; }
        public bool IsDemo { get; set; }
        public string CurrencyCode { get; set; }
        public string Vendor { get; set; }
        public string ExecutionUrl { get; set; }

        public decimal ExecutionOffset { get; set; }

        /// <summary>
        /// Named LinkType here, whereas the matching property on ExecutionAccountModel is named
        /// LinkedType.
        /// </summary>
        public AccountLinkedType LinkType { get; set; }
    }
}
