/*
 * Maps ISO 4217 currency codes to display symbols, using a table built once from the region of
 * each specific culture the runtime reports.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Obberio.UI.Core.Queries
{
    public static class CurrencySymbolQueryExtensions
    {
        private static readonly Dictionary<string, string> SymbolsByCode = new Dictionary<string, string>();

        /// <summary>
        /// Runs once before first use; several regions can share a currency, so the first region
        /// seen for a code fixes its symbol and later ones are skipped.
        /// </summary>
        static CurrencySymbolQueryExtensions()
        {
            var regionInfos = CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                .Select(x => new RegionInfo(x.Name));

            foreach (var region in regionInfos)
            {
                if (!SymbolsByCode.ContainsKey(region.ISOCurrencySymbol))
                {
                    SymbolsByCode.Add(region.ISOCurrencySymbol, region.CurrencySymbol);
                }
            }
        }

        /// <summary>
        /// Returns an empty string for null, empty or unknown codes; the dictionary lookup is
        /// case-sensitive, so "usd" finds nothing where "USD" would.
        /// </summary>
        public static string ToGetByIsoCode(this string isoCurrencyCode)
        {
            if (string.IsNullOrEmpty(isoCurrencyCode))
            {
                return string.Empty;
            }

            var couldGetValue = SymbolsByCode.TryGetValue(isoCurrencyCode, out string symbol);

            return couldGetValue ? symbol : string.Empty;
        }
    }
}
