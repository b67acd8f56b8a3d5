/*
 * Derives broker and regulation facts from the user's country code and the app-wide configuration
 * in AppConfig.Settings.
 */
using System;
using System.Linq;
using Obberio.Infrastructure;

namespace Obberio.UI.Extensions;

public static class UserSettingsExtensions
{
    /// <summary>
    /// Upper-case two-letter codes. GB is absent here and is handled separately in IsRegulated.
    /// </summary>
    private static readonly string[] Europe = { "AL", "AD", "AT", "BY", "BE", "BA", "BG", "HR", "CY", "CZ", "DK", "EE", "FO", "FI", "FR", "DE", "GI", "GR", "VA", "HU", "IS", "IE", "IT", "LV", "LI", "LT", "LU", "MK", "MT", "MD", "MC", "NL", "NO", "PL", "PT", "RO", "SM", "SK", "SI", "ES", "SJ", "SE", "CH", "UA" };

    /// <summary>
    /// Ignores the settings instance and always returns the configured white-label broker.
    /// </summary>
    public static string GetTenant(this IUserSettings settings) => AppConfig.Settings.WhiteLabelBroker;

    public static string GetBrokerCode(this IUserSettings settings)
    {
        string countryCode = settings.GetCountryCode();
        if (!string.IsNullOrWhiteSpace(countryCode) &&
            AppConfig.Settings.Brokers != null &&
            AppConfig.Settings.Brokers.Any())
        {
            // Exact, case-sensitive match where the first matching broker wins. No match, or a
            // null BrokerCode, falls back to the white-label broker.
            var localizedBroker = AppConfig.Settings.Brokers.FirstOrDefault(x => x.CountryCode == countryCode);
            return localizedBroker?.BrokerCode ?? AppConfig.Settings.WhiteLabelBroker;
        }

        return AppConfig.Settings.WhiteLabelBroker;
    }

    public static bool IsWhiteLabel(this IUserSettings settings)
    {
        string brokerCode = GetBrokerCode(settings);
        // Any broker other than "Obberio" counts as white label; an empty broker code does not.
        return !string.IsNullOrWhiteSpace(brokerCode) && brokerCode != "Obberio";
    }

    public static bool IsRegulated(this IUserSettings userSettings)
    {
        string countryCode = userSettings.GetCountryCode();
        // Without risk profiling, no country is treated as regulated.
        if (string.IsNullOrWhiteSpace(countryCode) || AppConfig.Settings.HasRiskProfiling == false)
        {
            return false;
        }

        if (countryCode.Equals("GB", StringComparison.InvariantCultureIgnoreCase))
        {
            return true;
        }

        // The country is upper-cased first, so 'fr' matches FR and returns true, while 'US'
        // returns false.
        return Europe.Contains(countryCode.ToUpperInvariant());
    }
}
