/*
 * Declares paired getters and setters for the execution provider, vendor, URL, account mode and
 * credentials, plus token expiry, product and link types, account id, currency code and a Clear
 * method. Username, password and token expiry go through Tasks, while all other values are read
 * and written synchronously. The nullable enum values allow an unset state.
 */
using System;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;

namespace Obberio.Infrastructure
{
	public interface IExecutionSettings
	{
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
		/// Unlike the session expiry in IAuthSettings, this expiry is both set and read
		/// asynchronously.
		/// </summary>
		Task SetExecutionAccountTokenExpiry(DateTime? expires);

		Task<DateTime?> GetExecutionAccountTokenExpiry();

		void SetExecutionProductType(ProductType? accountType);

		ProductType? GetExecutionProductType();

		void SetExecutionLinkType(AccountLinkedType? accountType);

		AccountLinkedType? GetExecutionLinkType();

		void SetExecutionAccountId(string accountId);

		string GetExecutionAccountId();

		void SetExecutionAccountCurrencyCode(string currencyCode);

		string GetExecutionAccountCurrencyCode();

		void Clear();
	}
}
