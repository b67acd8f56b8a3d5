/*
 * Describes an execution account: its login credentials, provider, vendor and URL, the account
 * holder's contact details, its link type and its trading accounts.
 */
using System.Collections.Generic;
using Obberio.Domain.Enums;

namespace Obberio.Domain.DomainEntities
{
    public class ExecutionAccountModel
    {
        /// <summary>
        /// Stays null until it is assigned, because no default collection is created.
        /// </summary>
        public IEnumerable<TradingAccountModel> TradingAccounts { get; set; }

        public string AccountId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string ExecutionProvider { get; set; }
        public string Vendor { get; set; }
        public string ExecutionUrl { get; set; }
        public string CurrencyCode { get; set; }

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string PhoneNumber { get; set; }

        public string Email { get; set; }
        public CountryDialingCode CountryCode { get; set; }

        public AccountLinkedType LinkedType { get; set; }
    }
}
