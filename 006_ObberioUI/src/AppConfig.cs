/*
 * Loads the app's settings once from two JSON files embedded in the assembly and exposes them as a
 * typed object. The static constructor adds the base file and then the production file to a
 * configuration builder, so a key present in both takes the production value. It then binds the
 * merged keys to AppSettings. The nested classes give the shape the JSON must have for binding.
 */
using Microsoft.Extensions.Configuration;
using Xamarin.Essentials;
using System.Reflection;
using System.Reflection.Metadata;
using System.Text.Json.Serialization;

namespace Obberio.UI
{
    public static class AppConfig
    {
        /// <summary>
        /// Set only by the static constructor. A setting missing from both files keeps its type's
        /// default, which is false for flags and null for strings and arrays.
        /// </summary>
        public static AppSettings Settings { get; }

        /// <summary>
        /// Runs once, before Settings is first read. If it throws, every later use of AppConfig
        /// throws a TypeInitializationException.
        /// </summary>
        static AppConfig()
        {
            var builder = new ConfigurationBuilder();
            var assembly = Assembly.GetExecutingAssembly();

            // Add appsettings.json
            var stream = assembly.GetManifestResourceStream("Obberio.UI.appsettings.json");
            builder.AddJsonStream(stream);

            // Add appsettings.<environment>.json
            var productionStream = assembly.GetManifestResourceStream("Obberio.UI.appsettings.production.json");
            // This source is added after the base file, so its values win for matching keys.
            builder.AddJsonStream(productionStream);

            // Bind to settings
            Settings = builder.Build().Get<AppSettings>();

            // The streams are disposed only after Build, because the JSON providers read their
            // streams while Build runs.
            stream.Dispose();
            productionStream.Dispose();
        }

        public class AppSettings
        {
            public string WhiteLabelBroker { get; set; }
            public bool IsWhiteLabel { get; set; }
            public bool IsRestrictedToWhiteLabelBroker { get; set; }
            public bool IsOnboardingTermsEnabled { get; set; }
            public bool IsOnboardingTagsEnabled { get; set; }
            public bool IsOptInSuitability { get; set; }
            public bool IsProfileBioAvailable { get; set; }
            public bool IsAssignExecutionAccount { get; set; }
            public AppCenterKey AppCenterKey { get; set; }
            public string[] AvailableDiscoverSections { get; set; }
            public bool IsDisplayMarketDescrption { get; set; }
            public bool HasKnowledgeCenter { get; set; }
            public bool HasUserGuide { get; set; }
            public bool HasSignUp { get; set; }
            public bool HasIdentitySignUp { get; set; }
            public bool HasDocuSign { get; set; }
            public bool HasSocial { get; set; }
            public bool HasTrading { get; set; }
            public bool HasMarketCategories { get; set; }
            public bool HasManuallyManageTrades { get; set; }
            public bool HasRiskProfiling { get; set; }
            public bool HasSignalProviderConnections { get; set; }
            public bool HasExternalIdentityProvider { get; set; }
            public bool HasSoftStop { get; set; }
            public bool HasHardStop { get; set; }
            public string ApiUrl { get; set; }
            public string IdentityAuthorityUrl { get; set; }
            public string OnboardingUrl { get; set; }
            public string OnboardingSuccessfulCallbackUrl { get; set; }
            public string OnboardingCancelCallbackUrl { get; set; }
            public string OnboardingRegisteredCallbackUrl { get; set; }
            public string[] RestrictedPerformanceFeeExecutionProviders { get; set; }
            public bool HasAdTracking { get; set; }
            public bool HasReturnChart { get; set; }
            public bool HasWarningPopup { get; set; }

            [JsonConverter(typeof(JsonStringEnumConverter))]
            public AppTheme? AppTheme { get; set; }
            /// <summary>
            /// Arrays merge by index, key by key. If the base file lists three brokers and the
            /// production file lists one, the result still has three brokers, and only the first
            /// takes the production values.
            /// </summary>
            public Broker[] Brokers { get; set; }
            public bool HasBadges { get; set; }
            public bool HasOffsetTrading { get; set; }
            public bool IsMT4ExecutionEnabled { get; set; }
            public bool IsMT5ExecutionEnabled { get; set; }
            public bool HasRoundUpToMinimumSize { get; set; }
            public bool HasHiddenStrategies { get; set; }
        }

        /// <summary>
        /// Bound from a nested object with iOS, Android and Windows keys. Key matching is
        /// case-insensitive.
        /// </summary>
        public class AppCenterKey
        {
            public string iOS { get; set; }
            public string Android { get; set; }
            public string Windows { get; set; }
        }

        /// <summary>
        /// One element of the Brokers array, bound by field name.
        /// </summary>
        public class Broker
        {
            public string CountryCode { get; set; }
            public string BrokerCode { get; set; }
            public string BasedOnRegion { get; set; }
        }
    }
}
