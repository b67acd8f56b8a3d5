/*
 * Stores user, auth and execution-account settings as string key/value pairs. Tokens and execution
 * credentials go to SecureStorage and are read through GetSecureValue, which turns any exception
 * into null. Everything else goes to Preferences through Get and Set. Typed values are written as
 * text and parsed back, and a missing or unparsable value usually yields null or a default. Clear
 * wipes both stores. Some keys are constants and others inline literals; each getter must use
 * exactly its setter's key.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Microsoft.Maui.Storage;
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure;

using static System.FormattableString;

namespace Obberio.UI.Services;

public class SettingsService : IUserSettings, IAuthSettings, Infrastructure.IExecutionSettings
{
    /// <summary>
    /// Key names are part of the saved data: renaming one makes values already stored under the old
    /// name unreachable.
    /// </summary>
    private const string FirstNameKey = "FirstName";
    private const string LastNameKey = "LastName";
    private const string UserIdKey = "UserIdKey";
    private const string PhoneNumberKey = "PhoneNumberKey";
    private const string SessionTokenKey = "SessionTokenKey";
    private const string BrokerCodeKey = "BrokerCodeKey";
    private const string ChatTokenKey = "ChatTokenKey";
    private const string ExecutionAccountUsernameKey = "ExecutionAccountUsernameKey";
    private const string ExecutionAccountPasswordKey = "ExecutionAccountPasswordKey";
    private const string ExecutionLinkTypeKey = "ExecutionLinkTypeKey";
    private const string ExecutionAccountModeKey = "ExecutionAccountModeKey";
    private const string ExecutionProductTypeKey = "ExecutionProductTypeKey";
    private const string ExecutionProviderKey = "ExecutionProviderKey";
    private const string ExecutionAccountIdKey = "ExecutionAccountIdKey";
    private const string ExecutionAccountCurrencyCodeKey = "ExecutionAccountCurrencyCodeKey";
    private const string ExecutionAccountExpiresKey = "ExecutionAccountExpiresKey";

    /// <summary>
    /// Removes every entry in both stores, not only the keys this class names.
    /// </summary>
    public void Clear()
    {
        SecureStorage.RemoveAll();
        Preferences.Clear();
    }

    public void SetUserId(string value)
    {
        Set(UserIdKey, value);
    }

    public string GetUserId()
    {
        return Get(UserIdKey);
    }

    public void SetProfileId(int value)
    {
        Set("ProfileId", value.ToString());
    }

    /// <summary>
    /// Null when the key is absent or its text is not an integer.
    /// </summary>
    public int? GetProfileId()
    {
        return int.TryParse(Get("ProfileId"), out var result) ? result : null;
    }

    public int? GetCopierId()
    {
        return int.TryParse(Get("CopierId"), out var result) ? result : null;
    }

    /// <summary>
    /// A null id is saved as an empty string, which int.TryParse rejects, so GetCopierId then
    /// returns null; the same holds for StrategyId.
    /// </summary>
    public void SetCopierId(int? value)
    {
        Set("CopierId", value?.ToString() ?? string.Empty);
    }

    public int? GetStrategyId()
    {
        return int.TryParse(Get("StrategyId"), out var result) ? result : null;
    }

    public void SetStrategyId(int? value)
    {
        Set("StrategyId", value?.ToString() ?? string.Empty);
    }

    public void SetFirstName(string value)
    {
        Set(FirstNameKey, value);
    }

    public string GetFirstName()
    {
        return Get(FirstNameKey);
    }

    public void SetLastName(string value)
    {
        Set(LastNameKey, value);
    }

    public string GetLastName()
    {
        return Get(LastNameKey);
    }

    public void SetRiskProfile(RiskProfile? value)
    {
        var strValue = value?.ToString();
        // A null profile is stored as a null string; Enum.TryParse fails on it, so GetRiskProfile
        // returns null. Parsing here is case-sensitive, unlike the execution enums.
        Set("RiskProfile", strValue);
    }

    public RiskProfile? GetRiskProfile()
    {
        return Enum.TryParse<RiskProfile>(Get("RiskProfile"), out var result) ? result : null;
    }

    public void SetCountryCode(string value)
    {
        Set("CountryCode", value);
    }

    public string GetCountryCode()
    {
        return Get("CountryCode");
    }

    /// <summary>
    /// Saved as an invariant tick count, e.g. 638000000000000000 ticks is written as that digit
    /// string.
    /// </summary>
    public void SetSessionTokenExpiry(DateTime? value)
    {
        Set("SessionTokenExpiry", value?.Ticks.ToString(CultureInfo.InvariantCulture) ?? string.Empty);
    }

    public DateTime? GetSessionTokenExpiry()
    {
        // new DateTime(ticks) does not restore DateTimeKind, so the value reads back as
        // Unspecified.
        return long.TryParse(Get("SessionTokenExpiry"), out var value) ? new DateTime(value) : null;
    }

    /// <summary>
    /// Null is written as an empty string; the token setters below do the same.
    /// </summary>
    public async Task SetAccessToken(string value)
    {
        await SecureStorage.SetAsync("AccessToken", value ?? string.Empty).ConfigureAwait(false);
    }

    public async Task<string> GetAccessToken()
    {
        return await GetSecureValue("AccessToken").ConfigureAwait(false);
    }

    public async Task SetIdentityToken(string value)
    {
        await SecureStorage.SetAsync("IdentityToken", value ?? string.Empty).ConfigureAwait(false);
    }

    public async Task<string> GetIdentityToken()
    {
        return await GetSecureValue("IdentityToken").ConfigureAwait(false);
    }

    public async Task SetRefreshToken(string value)
    {
        await SecureStorage.SetAsync("RefreshToken", value ?? string.Empty).ConfigureAwait(false);
    }

    public async Task<string> GetRefreshToken()
    {
        return await GetSecureValue("RefreshToken").ConfigureAwait(false);
    }

    public string GetExecutionProvider()
    {
        return Get(ExecutionProviderKey);
    }

    public void SetExecutionVendor(string value)
    {
        Set("ExecutionVendor", value);
    }

    public string GetExecutionVendor()
    {
        return Get("ExecutionVendor");
    }

    public void SetExecutionUrl(string value)
    {
        Set("ExecutionUrl", value ?? string.Empty);
    }

    public string GetExecutionUrl()
    {
        return Get("ExecutionUrl");
    }

    public void SetExecutionProvider(string value)
    {
        Set(ExecutionProviderKey, value ?? string.Empty);
    }

    public async Task SetExecutionAccountPassword(string password)
    {
        await SecureStorage
            .SetAsync(ExecutionAccountPasswordKey, password ?? string.Empty)
            .ConfigureAwait(false);
    }

    public async Task<string> GetExecutionAccountPassword()
    {
        return await GetSecureValue(ExecutionAccountPasswordKey)
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Written with the current culture's default format, which drops fractions of a second;
    /// GetExecutionAccountTokenExpiry parses with the current culture too, so the two must run
    /// under the same culture.
    /// </summary>
    public async Task SetExecutionAccountTokenExpiry(DateTime? expires)
    {
        var expiresString = expires.HasValue ? expires.ToString() : string.Empty;
        await SecureStorage
            .SetAsync(ExecutionAccountExpiresKey, expiresString)
            .ConfigureAwait(false);
    }

    public async Task<DateTime?> GetExecutionAccountTokenExpiry()
    {
        var expiresString = await GetSecureValue(ExecutionAccountExpiresKey)
            .ConfigureAwait(false);
        if (string.IsNullOrEmpty(expiresString))
        {
            return null;
        }

        // Unlike the other getters, unparsable text throws FormatException here instead of
        // returning null.
        return DateTime.Parse(expiresString);
    }

    public async Task<string> GetExecutionAccountUsername()
    {
        return
            await GetSecureValue(ExecutionAccountUsernameKey)
                .ConfigureAwait(false);
    }

    /// <summary>
    /// Unlike the other secure setters, null is passed to SecureStorage as is.
    /// </summary>
    public async Task SetExecutionAccountUsername(string value)
    {
        await SecureStorage.SetAsync(ExecutionAccountUsernameKey, value).ConfigureAwait(false);
    }

    public AccountLinkedType? GetExecutionLinkType()
    {
        // Case-insensitive parse of the member name written by ToString("G"); an empty or unknown
        // name gives null.
        var hasLinkEnum = Enum.TryParse<AccountLinkedType>(Get(ExecutionLinkTypeKey),
            true, out var linkType);

        return !hasLinkEnum ? null : linkType;
    }

    public void SetExecutionLinkType(AccountLinkedType? linkType)
    {
        Set(ExecutionLinkTypeKey, linkType?.ToString("G") ?? string.Empty);
    }

    public ExecutionAccountMode GetExecutionAccountMode()
    {
        // A missing value reads as Demo, the first member.
        return Enum.TryParse<ExecutionAccountMode>(Get(ExecutionAccountModeKey), true, out var mode) ? mode : default;
    }

    public void SetExecutionAccountMode(ExecutionAccountMode mode)
    {
        Set(ExecutionAccountModeKey, mode.ToString("G"));
    }

    public ProductType? GetExecutionProductType()
    {
        return Enum.TryParse<ProductType>(Get(ExecutionProductTypeKey), true, out var productType) ? productType : null;
    }

    public void SetExecutionProductType(ProductType? accountType)
    {
        Set(ExecutionProductTypeKey, accountType?.ToString("G") ?? string.Empty);
    }

    public void SetExecutionAccountId(string accountId)
    {
        Set(ExecutionAccountIdKey, accountId);
    }

    public string GetExecutionAccountId()
    {
        return Get(ExecutionAccountIdKey);
    }

    public void SetExecutionAccountCurrencyCode(string currencyCode)
    {
        Set(ExecutionAccountCurrencyCodeKey, currencyCode);
    }

    public string GetExecutionAccountCurrencyCode()
    {
        return Get(ExecutionAccountCurrencyCodeKey);
    }

    /// <summary>
    /// Only true can be stored; nothing but Clear resets the flag.
    /// </summary>
    public void SetHasAcceptedRiskWarning()
    {
        Set("HasAcceptedRiskWarning", true.ToString());
    }

    /// <summary>
    /// An absent or unparsable value reads as false; HasAcceptedSimulatedWarning works the same
    /// way.
    /// </summary>
    public bool GetHasAcceptedRiskWarning()
    {
        var value = Get("HasAcceptedRiskWarning");
        var success = bool.TryParse(value, out var flag);
        return success && flag;
    }

    public void SetHasAcceptedSimulatedWarning()
    {
        Set("HasAcceptedSimulatedWarning", true.ToString());
    }

    public bool GetHasAcceptedSimulatedWarning()
    {
        var value = Get("HasAcceptedSimulatedWarning");
        var success = bool.TryParse(value, out var flag);
        return success && flag;
    }

    /// <summary>
    /// Callers can't tell an absent key from a failed read, since both come back as null.
    /// </summary>
    private static async Task<string> GetSecureValue(string key)
    {
        try
        {
            return await SecureStorage.GetAsync(key).ConfigureAwait(false);
        }
        catch
        {
            // possible that device doesn't support secure storage on device.
            return null;
        }
    }

    /// <summary>
    /// Null is the default when the key is absent, so every typed getter must handle null text.
    /// </summary>
    private static string Get(string key)
    {
        return Preferences.Get(key, null);
    }

    private static void Set(string key, string val)
    {
        Preferences.Set(key, val);
    }
}
