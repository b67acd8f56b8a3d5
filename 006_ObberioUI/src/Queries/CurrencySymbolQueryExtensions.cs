/*
 * Builds, once per process, a map from ISO currency code to local currency symbol out of every
 * specific culture's region, and looks codes up in it.
 */
using System.Globalization;

namespace Obberio.UI.Queries;

public static class CurrencySymbolQueryExtensions
{
    private static readonly Dictionary<string, string> SymbolsByCode;

    static CurrencySymbolQueryExtensions()
    {
        SymbolsByCode = new Dictionary<string, string>();

        var isoCountries = CultureInfo.GetCultures(CultureTypes.SpecificCultures)
            .Where(x => x.LCID != 0x1000) // Filter out custom cultures and invalid cultures.
            .Select(x =>
            {
                try
                {
                    // RegionInfo rejects some culture ids by throwing; those cultures become null
                    // and are dropped by the next filter.
                    return new RegionInfo(x.LCID);
                }
                catch
                {
                    return null;
                }
            })
            .Where(x => x != null)
            .ToArray();

        foreach (var region in isoCountries)
        {
            // Many regions share one code, so the first region enumerated for a code sets its
            // symbol.
            if (!SymbolsByCode.ContainsKey(region!.ISOCurrencySymbol))
            {
                SymbolsByCode.Add(region.ISOCurrencySymbol, region.CurrencySymbol);
            }
        }
    }

    public static string ToGetByIsoCode(this string? isoCurrencyCode)
    {
        if (string.IsNullOrWhiteSpace(isoCurrencyCode))
        {
            return string.Empty;
        }

        // The lookup is case-sensitive, and an unknown code gives an empty string, just as blank
        // input does.
        return SymbolsByCode.TryGetValue(isoCurrencyCode, out var symbol)
            ? symbol
            : string.Empty;
    }
}
