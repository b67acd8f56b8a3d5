using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;

namespace Obberio.Domain
{
	/// <summary>
	/// Stored user and account settings. Plain values are read and written synchronously, while key
	/// chain values go through the Task-returning members.
	/// </summary>
	public interface ISettingsService
    {
		/// <summary>
		/// Reads a value by its key
		/// <param name="key">The key</param>
		/// </summary>
        string Get(string key);

		/// <summary>
		/// Stores a value under its key
		/// <param name="key">The key</param>
		/// <param name="val">The value</param>
		/// </summary>
        void Set(string key, string val);

		/// <summary>
		/// Reads a secure value from the key chain
		/// <param name="key">The key</param>
		/// </summary>
		Task<string> GetSecure(string key);

		/// <summary>
		/// Set a secure value in the key chain
		/// <param name="key">The key</param>
		/// <param name="val">The value</param>
		/// </summary>
		Task SetSecure(string key, string val);

		/// <summary>
		/// Whether or not to display the Market Description, or the Market Name
		/// <returns>true if Market Description is selectd, false if Market Name is selected</returns>
		/// </summary>
		bool IsDisplayMarketDescription();

		/// <summary>
		/// Clears all secure and insecure settings for the system
		/// </summary>
		void ClearAll();

		/// <summary>
		/// Sets the current user id
		/// </summary>
		void SetCurrentUserId(string theRealUserId);

		/// <summary>
		/// Gets the current user id
		/// </summary>
		string GetCurrentUserId();

		/// <summary>
		/// Sets the current user name
		/// </summary>
		void SetCurrentUserName(string userName);

		/// <summary>
		/// Gets the current user name
		/// </summary>
		string GetCurrentUserName();

		/// <summary>
		/// Sets the email
		/// </summary>
		void SetEmail(string email);

		/// <summary>
		/// Gets the email
		/// </summary>
		string GetEmail();

		/// <summary>
		/// Sets the first name
		/// </summary>
		void SetFirstName(string firstName);

		/// <summary>
		/// Gets the user's first name
		/// </summary>
		string GetFirstName();

		/// <summary>
		/// Sets the last name
		/// </summary>
		void SetLastName(string lastName);

		/// <summary>
		/// Gets the user's last name
		/// </summary>
		string GetLastName();

        /// <summary>
        /// Sets whether the user is a QA tester
        /// </summary>
        void SetIsQA(bool isQA);

        /// <summary>
        /// Returns true if the user is a QA tester
        /// </summary>
        bool GetIsQA();

		/// <summary>
		/// Gets whether the user is a Mentor.
		/// </summary>
		bool GetIsMentor();

		/// <summary>
		/// Set whether or not the user is a mentor
		/// </summary>
		/// <param name="isMentor">whether the user is a Mentor</param>
		void SetIsMentor(bool isMentor);

		/// <summary>
		/// Sets the watchlist id for this user
		/// </summary>
		void SetWatchlistId(string watchlistId);

		/// <summary>
		/// Gets the user's watchlist id
		/// </summary>
		string GetWatchlistId();

		/// <summary>
		/// Sets the last login username
		/// </summary>
		void SetLastLoginUsernameVal(string username);

		/// <summary>
		/// Gets the last login username
		/// </summary>
		string GetLastLoginUsernameVal();

		/// <summary>
		/// Sets the last login country code
		/// </summary>
		void SetLastLoginCountryCode(string countryCode);

		/// <summary>
		/// Gets the last login country code
		/// </summary>
		string GetLastLoginCountryCode();

		/// <summary>
		/// Sets the session token for the user.
		/// </summary>
		Task SetSessionToken(string sessionToken);

	    /// <summary>
		/// Gets the session token for the user.
		/// </summary>
		Task<string> GetSessionToken();

		/// <summary>
		/// Gets the phone number
		/// </summary>
		string GetPhoneNumber();

		/// <summary>
		/// Sets the phone number
		/// </summary>
		/// <param name="value">The phone number</param>
		void SetPhoneNumber(string value);

		/// <summary>
		/// Gets the execution provider
		/// </summary>
		string GetExecutionProvider();

		/// <summary>
		/// Sets the execution provider
		/// </summary>
		void SetExecutionProvider(string value);

        /// <summary>
		/// Gets the execution vendor
		/// </summary>
		string GetExecutionVendor();

		/// <summary>
		/// Sets the execution vendor
		/// </summary>
		void SetExecutionVendor(string value);

		/// <summary>
		/// Gets the execution url
		/// </summary>
		string GetExecutionUrl();

		/// <summary>
		/// Sets the execution url
		/// </summary>
		void SetExecutionUrl(string value);
        
		/// <summary>
		/// Sets the execution account mode
		/// </summary>
		void SetExecutionAccountMode(ExecutionAccountMode mode);

		/// <summary>
		/// Gets the execution account mode
		/// </summary>
		ExecutionAccountMode GetExecutionAccountMode();

		/// <summary>
		/// Gets the execution username
		/// </summary>
		Task<string> GetExecutionAccountUsername();

		/// <summary>
		/// Sets the execution username
		/// </summary>
		Task SetExecutionAccountUsername(string value);

		/// <summary>
		/// Sets the execution password
		/// </summary>
		Task SetExecutionAccountPassword(string password);

		/// <summary>
		/// Gets the execution password
		/// </summary>
		Task<string> GetExecutionAccountPassword();

		/// <summary>
		/// Sets the execution token expiry
		/// </summary>
		Task SetExecutionAccountTokenExpiry(System.DateTime? expires);

		/// <summary>
		/// Gets the execution token expiry
		/// </summary>
		Task<System.DateTime?> GetExecutionAccountTokenExpiry();

		/// <summary>
		/// Sets the execution product type
		/// </summary>
		void SetExecutionProductType(ProductType? accountType);

		/// <summary>
		/// Gets the execution product type
		/// </summary>
		ProductType? GetExecutionProductType();

		/// <summary>
		/// Sets the execution link type
		/// </summary>
		void SetExecutionLinkType(AccountLinkedType? accountType);

		/// <summary>
		/// Gets the execution link type
		/// </summary>
		AccountLinkedType? GetExecutionLinkType();

		/// <summary>
		/// Sets the execution account id
		/// </summary>
		void SetExecutionAccountId(string accountId);

		/// <summary>
		/// Gets the execution account id
		/// </summary>
		string GetExecutionAccountId();

		/// <summary>
		/// Sets the execution account currency code
		/// </summary>
		void SetExecutionAccountCurrencyCode(string currencyCode);

		/// <summary>
		/// Gets the execution account currency code
		/// </summary>
		string GetExecutionAccountCurrencyCode();

		/// <summary>
		/// Sets the execution offset
		/// </summary>
		void SetExecutionOffset(decimal offset);

		/// <summary>
		/// Gets the execution offset
		/// </summary>
		decimal GetExecutionOffset();

        /// <summary>
        /// Stores the broker code
        /// </summary>
        Task SetBrokerCode(string brokerCode);

        /// <summary>
        /// Gets the broker code
        /// </summary>
        Task<string> GetBrokerCode();
    }
}
