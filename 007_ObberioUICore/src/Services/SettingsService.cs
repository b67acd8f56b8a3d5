/*
 * Stores every setting as a string under a fixed key in one Akavache IBlobCache, converting typed
 * values to and from text at the edges: bools through ToString and TryParse, numbers and dates as
 * invariant-culture text or ticks, and enums by name. Get and Set block on the cache with Wait,
 * while GetSecure and SetSecure expose the same cache calls as tasks. Both pairs read and write
 * the same store, so the split is about sync versus async, not about where the data lives. A value
 * that is absent or fails to parse comes back as null, false, zero or the enum default, depending
 * on the getter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Akavache;
using Obberio.Domain;
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure;

namespace Obberio.UI.Core.Services
{
    /// <summary>
    /// The app's settings, kept in the secure blob cache (Xamarin.Essentials Preferences and
    /// SecureStorage do not work on this platform). A missing key reads as null. The execution
    /// providers and the later port read the same store through IUserSettings and IExecutionSettings;
    /// as the stored auth settings, the access token is the session token.
    /// </summary>
    public class SettingsService : ISettingsService, IUserSettings, IExecutionSettings, Obberio.Infrastructure.IAuthSettings
    {
        /// <summary>
        /// Lookups go by the exact key text, so changing any of these strings leaves the values
        /// saved under the old text unread.
        /// </summary>
        private const string CurrentUserIdKey = "CurrentUserId";
        private const string CurrentUserNameKey = "CurrentUserName";
        private const string EmailKey = "Email";
        private const string FirstNameKey = "FirstName";
        private const string LastNameKey = "LastName";
        private const string IsQAKey = "IsQA";
        private const string IsMentorKey = "IsMentor";
        private const string WatchlistIdKey = "WatchlistId";
        private const string LastLoginUsernameKey = "LastLoginUsername";
        private const string LastLoginCountryCodeKey = "LastLoginCountryCode";
        private const string SessionTokenKey = "SessionTokenKey";
        private const string SessionTokenExpiryKey = "SessionTokenExpiry";
        private const string IdentityTokenKey = "IdentityToken";
        private const string RefreshTokenKey = "RefreshToken";
        private const string PhoneNumberKey = "PhoneNumberKey";
        private const string BrokerCodeKey = "BrokerCodeKey";
        private const string ExecutionProviderKey = "ExecutionProviderKey";
        private const string ExecutionVendorKey = "ExecutionVendor";
        private const string ExecutionUrlKey = "ExecutionUrl";
        private const string ExecutionAccountModeKey = "ExecutionAccountMode";
        private const string ExecutionAccountUsernameKey = "ExecutionAccountUsernameKey";
        private const string ExecutionAccountPasswordKey = "ExecutionAccountPasswordKey";
        private const string ExecutionAccountExpiresKey = "ExecutionAccountExpiresKey";
        private const string ExecutionProductTypeKey = "ExecutionProductType";
        private const string ExecutionLinkTypeKey = "ExecutionLinkTypeKey";
        private const string ExecutionAccountIdKey = "ExecutionAccountIdKey";
        private const string ExecutionAccountCurrencyCodeKey = "ExecutionAccountCurrencyCodeKey";
        private const string ExecutionOffsetKey = "ExecutionOffset";
        private const string ProfileIdKey = "ProfileId";
        private const string CopierIdKey = "CopierId";
        private const string StrategyIdKey = "StrategyId";
        private const string RiskProfileKey = "RiskProfile";
        private const string CountryCodeKey = "CountryCode";
        private const string HasAcceptedRiskWarningKey = "HasAcceptedRiskWarning";
        private const string HasAcceptedSimulatedWarningKey = "HasAcceptedSimulatedWarning";

        /// <summary>
        /// This is the single store behind every getter and setter; ClearAll wipes it, including
        /// the tokens and the execution account credentials.
        /// </summary>
        private readonly IBlobCache cache;

        public SettingsService(IBlobCache cache)
        {
            this.cache = cache;
        }

        public string Get(string key)
        {
            // A missing key raises KeyNotFoundException in the observable, which is turned into
            // null; other errors still surface out of Wait.
            return cache.GetObject<string>(key).Catch<string, KeyNotFoundException>(_ => Observable.Return<string>(null)).Wait();
        }

        public void Set(string key, string val)
        {
            // Blocks until the insert completes, so a Get straight afterwards sees the new value.
            cache.InsertObject(key, val).Wait();
        }

        public async Task<string> GetSecure(string key)
        {
            // Does the same lookup as Get, with the same null for a missing key, but awaited
            // instead of blocking; ConfigureAwait(false) lets the continuation run off the
            // caller's context.
            return await cache.GetObject<string>(key).Catch<string, KeyNotFoundException>(_ => Observable.Return<string>(null)).ToTask().ConfigureAwait(false);
        }

        public async Task SetSecure(string key, string val)
        {
            await cache.InsertObject(key, val).ToTask().ConfigureAwait(false);
        }

        /// <summary>
        /// Read from the app config and not from the cache, so ClearAll does not reset it, and it
        /// has no setter.
        /// </summary>
        public bool IsDisplayMarketDescription() => AppConfig.Settings.IsDisplayMarketDescrption;

        public void ClearAll()
        {
            // InvalidateAll drops every key in this cache, so after a clear the getters return
            // null, false or defaults until values are set again.
            cache.InvalidateAll().Wait();
        }

        public void SetCurrentUserId(string theRealUserId) => Set(CurrentUserIdKey, theRealUserId);

        public string GetCurrentUserId() => Get(CurrentUserIdKey);

        public void SetCurrentUserName(string userName) => Set(CurrentUserNameKey, userName);

        public string GetCurrentUserName() => Get(CurrentUserNameKey);

        public void SetEmail(string email) => Set(EmailKey, email);

        public string GetEmail() => Get(EmailKey);

        public void SetFirstName(string firstName) => Set(FirstNameKey, firstName);

        public string GetFirstName() => Get(FirstNameKey);

        public void SetLastName(string lastName) => Set(LastNameKey, lastName);

        public string GetLastName() => Get(LastNameKey);

        /// <summary>
        /// Stored as "True" or "False"; bool.TryParse reads either back, and a missing or
        /// unreadable value gives false.
        /// </summary>
        public void SetIsQA(bool isQA) => Set(IsQAKey, isQA.ToString());

        public bool GetIsQA() => bool.TryParse(Get(IsQAKey), out var flag) && flag;

        public bool GetIsMentor() => bool.TryParse(Get(IsMentorKey), out var flag) && flag;

        public void SetIsMentor(bool isMentor) => Set(IsMentorKey, isMentor.ToString());

        public void SetWatchlistId(string watchlistId) => Set(WatchlistIdKey, watchlistId);

        public string GetWatchlistId() => Get(WatchlistIdKey);

        public void SetLastLoginUsernameVal(string username) => Set(LastLoginUsernameKey, username);

        public string GetLastLoginUsernameVal() => Get(LastLoginUsernameKey);

        public void SetLastLoginCountryCode(string countryCode) => Set(LastLoginCountryCodeKey, countryCode);

        public string GetLastLoginCountryCode() => Get(LastLoginCountryCodeKey);

        public Task SetSessionToken(string sessionToken) => SetSecure(SessionTokenKey, sessionToken);

        public Task<string> GetSessionToken() => GetSecure(SessionTokenKey);

        /// <summary>
        /// ApiHttpHandler's Refresh calls SetAccessToken, which writes SessionTokenKey, so
        /// GetSessionToken returns the refreshed token from then on.
        /// </summary>
        public Task SetAccessToken(string token) => SetSessionToken(token);

        public Task<string> GetAccessToken() => GetSessionToken();

        public Task SetIdentityToken(string token) => SetSecure(IdentityTokenKey, token);

        public Task<string> GetIdentityToken() => GetSecure(IdentityTokenKey);

        public Task SetRefreshToken(string token) => SetSecure(RefreshTokenKey, token);

        public Task<string> GetRefreshToken() => GetSecure(RefreshTokenKey);

        public void SetSessionTokenExpiry(DateTime? value) =>
            Set(SessionTokenExpiryKey, value?.Ticks.ToString(CultureInfo.InvariantCulture) ?? string.Empty);

        public DateTime? GetSessionTokenExpiry() =>
            long.TryParse(Get(SessionTokenExpiryKey), out var ticks) ? new DateTime(ticks, DateTimeKind.Utc) : null;

        public void Clear() => ClearAll();

        public string GetPhoneNumber() => Get(PhoneNumberKey);

        public void SetPhoneNumber(string value) => Set(PhoneNumberKey, value);

        public string GetExecutionProvider() => Get(ExecutionProviderKey);

        /// <summary>
        /// A null value is saved as an empty string, so callers read back "" rather than null.
        /// </summary>
        public void SetExecutionProvider(string value) => Set(ExecutionProviderKey, value ?? string.Empty);

        public string GetExecutionVendor() => Get(ExecutionVendorKey);

        /// <summary>
        /// The value stored here chooses the execution bootstrapper in
        /// ContainerService.InitExecutionProvider. A null or empty value means no provider starts
        /// there, and "MT4" selects the MT4 enable flag while any other vendor uses the MT5 flag.
        /// </summary>
        public void SetExecutionVendor(string value) => Set(ExecutionVendorKey, value);

        public string GetExecutionUrl() => Get(ExecutionUrlKey);

        public void SetExecutionUrl(string value) => Set(ExecutionUrlKey, value ?? string.Empty);

        /// <summary>
        /// Saved by name with the "G" format; the getter parses it back ignoring case.
        /// </summary>
        public void SetExecutionAccountMode(ExecutionAccountMode mode) => Set(ExecutionAccountModeKey, mode.ToString("G"));

        /// <summary>
        /// A missing or unknown value reads as Demo, the enum's first member.
        /// </summary>
        public ExecutionAccountMode GetExecutionAccountMode()
        {
            return Enum.TryParse<ExecutionAccountMode>(Get(ExecutionAccountModeKey), true, out var mode) ? mode : default;
        }

        public Task<string> GetExecutionAccountUsername() => GetSecure(ExecutionAccountUsernameKey);

        public Task SetExecutionAccountUsername(string value) => SetSecure(ExecutionAccountUsernameKey, value);

        public Task SetExecutionAccountPassword(string password) => SetSecure(ExecutionAccountPasswordKey, password ?? string.Empty);

        public Task<string> GetExecutionAccountPassword() => GetSecure(ExecutionAccountPasswordKey);

        public Task SetExecutionAccountTokenExpiry(DateTime? expires)
        {
            return SetSecure(ExecutionAccountExpiresKey, expires?.Ticks.ToString(CultureInfo.InvariantCulture) ?? string.Empty);
        }

        public async Task<DateTime?> GetExecutionAccountTokenExpiry()
        {
            var ticks = await GetSecure(ExecutionAccountExpiresKey).ConfigureAwait(false);
            // Unlike the session expiry, this value comes back with Kind Unspecified, whatever
            // kind the stored DateTime had, because only the ticks are saved.
            return long.TryParse(ticks, NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? new DateTime(value) : (DateTime?)null;
        }

        /// <summary>
        /// A null value is stored as an empty string, which Enum.TryParse rejects, so the getter
        /// returns null.
        /// </summary>
        public void SetExecutionProductType(ProductType? accountType) => Set(ExecutionProductTypeKey, accountType?.ToString("G") ?? string.Empty);

        public ProductType? GetExecutionProductType()
        {
            return Enum.TryParse<ProductType>(Get(ExecutionProductTypeKey), true, out var type) ? type : (ProductType?)null;
        }

        public void SetExecutionLinkType(AccountLinkedType? accountType) => Set(ExecutionLinkTypeKey, accountType?.ToString("G") ?? string.Empty);

        public AccountLinkedType? GetExecutionLinkType()
        {
            return Enum.TryParse<AccountLinkedType>(Get(ExecutionLinkTypeKey), true, out var type) ? type : (AccountLinkedType?)null;
        }

        public void SetExecutionAccountId(string accountId) => Set(ExecutionAccountIdKey, accountId);

        public string GetExecutionAccountId() => Get(ExecutionAccountIdKey);

        public void SetExecutionAccountCurrencyCode(string currencyCode) => Set(ExecutionAccountCurrencyCodeKey, currencyCode);

        public string GetExecutionAccountCurrencyCode() => Get(ExecutionAccountCurrencyCodeKey);

        /// <summary>
        /// The invariant culture keeps "." as the decimal point, so 1.5 is stored as "1.5" and
        /// reads back the same on a device set to a comma locale; a missing value reads as 0.
        /// </summary>
        public void SetExecutionOffset(decimal offset) => Set(ExecutionOffsetKey, offset.ToString(CultureInfo.InvariantCulture));

        public decimal GetExecutionOffset()
        {
            return decimal.TryParse(Get(ExecutionOffsetKey), NumberStyles.Number, CultureInfo.InvariantCulture, out var offset) ? offset : 0m;
        }

        public Task SetBrokerCode(string brokerCode) => SetSecure(BrokerCodeKey, brokerCode);

        public Task<string> GetBrokerCode() => GetSecure(BrokerCodeKey);

        /// <summary>
        /// The user id and the current user id are one stored value under CurrentUserIdKey.
        /// </summary>
        public void SetUserId(string value) => SetCurrentUserId(value);

        public string GetUserId() => GetCurrentUserId();

        /// <summary>
        /// The profile id is always written as a number, while the copier and strategy ids below
        /// store an empty string for null, which ParseInt turns back into null.
        /// </summary>
        public void SetProfileId(int value) => Set(ProfileIdKey, value.ToString(CultureInfo.InvariantCulture));

        public int? GetProfileId() => ParseInt(Get(ProfileIdKey));

        public void SetCopierId(int? value) => Set(CopierIdKey, value?.ToString(CultureInfo.InvariantCulture) ?? string.Empty);

        public int? GetCopierId() => ParseInt(Get(CopierIdKey));

        public void SetStrategyId(int? value) => Set(StrategyIdKey, value?.ToString(CultureInfo.InvariantCulture) ?? string.Empty);

        public int? GetStrategyId() => ParseInt(Get(StrategyIdKey));

        public void SetRiskProfile(RiskProfile? riskProfile) => Set(RiskProfileKey, riskProfile?.ToString() ?? string.Empty);

        public RiskProfile? GetRiskProfile()
        {
            // Unlike the other enum getters, this parse is case-sensitive; ToString() writes the
            // member name, or the number for an undefined value, and both parse back.
            return Enum.TryParse<RiskProfile>(Get(RiskProfileKey), out var riskProfile) ? riskProfile : (RiskProfile?)null;
        }

        public void SetCountryCode(string value) => Set(CountryCodeKey, value);

        public string GetCountryCode() => Get(CountryCodeKey);

        /// <summary>
        /// Stores "True"; nothing here sets the flag back to false, only ClearAll removes it.
        /// </summary>
        public void SetHasAcceptedRiskWarning() => Set(HasAcceptedRiskWarningKey, true.ToString());

        public bool GetHasAcceptedRiskWarning() => bool.TryParse(Get(HasAcceptedRiskWarningKey), out var flag) && flag;

        public void SetHasAcceptedSimulatedWarning() => Set(HasAcceptedSimulatedWarningKey, true.ToString());

        public bool GetHasAcceptedSimulatedWarning() => bool.TryParse(Get(HasAcceptedSimulatedWarningKey), out var flag) && flag;

        private static int? ParseInt(string value)
        {
            // "42" gives 42, and "" or "abc" gives null; the invariant culture makes digits parse
            // the same way in any locale.
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number) ? number : (int?)null;
        }
    }
}
