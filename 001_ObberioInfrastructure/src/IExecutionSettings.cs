/*
 * Declares the stored settings for the selected execution account: copier and strategy ids,
 * provider, vendor, URL, account mode, link and product types, account id and currency. Only the
 * username, password and token expiry go through Tasks, and the rest are synchronous. Clear is
 * declared alongside them.
 */
using System;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;

namespace Obberio.Infrastructure
{
    public interface IExecutionSettings
    {
        /// <summary>
        /// The ids and the link and product types are nullable, so callers must handle an unset
        /// value.
        /// </summary>
        void SetCopierId(int? value);
        int? GetCopierId();
        
        void SetStrategyId(int? value);
        int? GetStrategyId();

        string GetExecutionProvider();
        void SetExecutionProvider(string value);

        string GetExecutionVendor();
        void SetExecutionVendor(string value);

        string GetExecutionUrl();
        void SetExecutionUrl(string value);

        void SetExecutionAccountMode(ExecutionAccountMode mode);
        ExecutionAccountMode GetExecutionAccountMode();

        Task<string> GetExecutionAccountUsername();
        Task SetExecutionAccountUsername(string value);

        Task SetExecutionAccountPassword(string password);
        Task<string> GetExecutionAccountPassword();

        /// <summary>
        /// The expiry is nullable, so an account can be stored without a known token expiry.
        /// </summary>
        Task SetExecutionAccountTokenExpiry(DateTime? expires);
        Task<DateTime?> GetExecutionAccountTokenExpiry();

        void SetExecutionLinkType(AccountLinkedType? accountType);
        AccountLinkedType? GetExecutionLinkType();

        void SetExecutionProductType(ProductType? accountType);
        ProductType? GetExecutionProductType();

        void SetExecutionAccountId(string accountId);
        string GetExecutionAccountId();

        void SetExecutionAccountCurrencyCode(string currencyCode);

        string GetExecutionAccountCurrencyCode();

        void Clear();
    }
}
