using System;
using System.Globalization;
using System.Threading;
using Java.Util;
using Obberio.UI.Core.Localization;

namespace Obberio.UI.Droid.Localization
{
    public class Localize : ILocalize
    {
        /// <summary>
        /// Sets the format culture and the UI culture of the calling thread only. Other threads
        /// keep their own culture.
        /// </summary>
        public void SetLocale(CultureInfo ci)
        {
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;

            Console.WriteLine("CurrentCulture set: " + ci.Name);
        }

        /// <summary>
        /// Maps the Android default locale to a .NET culture in three tries: the mapped full tag,
        /// then the language part, then "en". Never returns null.
        /// </summary>
        public CultureInfo GetCurrentCultureInfo()
        {
            // Android writes locales as "en_US", while .NET expects "en-US".
            string androidLocale = Locale.Default.ToString().Replace("_", "-");
            string netLanguage = AndroidToDotnetLanguage(androidLocale);

            CultureInfo ci = null;
            try
            {
                ci = new CultureInfo(netLanguage);
            }
            catch (CultureNotFoundException ex1)
            {
                // Android locale not valid .NET culture (eg. "en-ES" : English in Spain)
                // fallback to first characters, in this case "en"
                try
                {
                    var fallback = ToDotnetFallbackLanguage(new PlatformCulture(netLanguage));
                    Console.WriteLine(netLanguage + " failed, trying " + fallback + " (" + ex1.Message + ")");
                    ci = new CultureInfo(fallback);
                }
                catch (CultureNotFoundException ex2)
                {
                    // Android language not valid .NET culture, falling back to English
                    Console.WriteLine(netLanguage + " couldn't be set, using 'en' (" + ex2.Message + ")");
                    ci = new CultureInfo("en");
                }
            }

            return ci;
        }

        /// <summary>
        /// Rewrites the few Android tags that .NET rejects or spells differently. Every other tag
        /// passes through unchanged.
        /// </summary>
        private string AndroidToDotnetLanguage(string androidLanguage)
        {
            Console.WriteLine("Android Language:" + androidLanguage);

            // certain languages need to be converted to CultureInfo equivalent
            var netLanguage = androidLanguage;
            // Matching is exact and case-sensitive, so only these whole tags are rewritten.
            switch (androidLanguage)
            {
                case "ms-BN": // "Malaysian (Brunei)" not supported .NET culture
                case "ms-MY": // "Malaysian (Malaysia)" not supported .NET culture
                case "ms-SG": // "Malaysian (Singapore)" not supported .NET culture
                    netLanguage = "ms"; // closest supported
                    break;
                case "in-ID": // "Indonesian (Indonesia)" has different code in .NET
                    netLanguage = "id-ID"; // correct code for .NET
                    break;
                case "gsw-CH": // "Schwiizertüütsch (Swiss German)" not supported .NET culture
                    netLanguage = "de-CH"; // closest supported
                    break;
            }

            Console.WriteLine(".NET Language/Locale:" + netLanguage);
            return netLanguage;
        }

        /// <summary>
        /// Second chance when the full tag is not a .NET culture: the bare language code is used
        /// instead.
        /// </summary>
        private string ToDotnetFallbackLanguage(PlatformCulture platCulture)
        {
            Console.WriteLine(".NET Fallback Language:" + platCulture.LanguageCode);

            // certain languages need to be converted to CultureInfo equivalent
            var netLanguage = platCulture.LanguageCode; // use the first part of the identifier (two chars, usually);
            switch (platCulture.LanguageCode)
            {
                // Catches gsw with any region other than CH, because the first mapping already
                // turned gsw-CH into de-CH.
                case "gsw":
                    netLanguage = "de-CH"; // equivalent to German (Switzerland) for this app
                    break;
            }

            Console.WriteLine(".NET Fallback Language/Locale:" + netLanguage + " (application-specific)");

            return netLanguage;
        }
    }
}
