/*
 * Decimal helpers for reading the scale, writing signed currency text, and trimming to at most six
 * decimal places.
 */
using System;

namespace Obberio.UI.Extensions;

public static class DecimalExtensions
{
    public static int ToPrecision(this decimal value)
    {
        // Bits 16 to 23 of the flags word hold the scale, so 1.250m gives 3.
        return (decimal.GetBits(value)[3] >> 16) & 0xFF;
    }

    public static string ToSignedCurrencyString(this decimal? value, string currencySymbol)
    {
        if (!value.HasValue)
        {
            return $"{currencySymbol}-.--";
        }

        var prefix = value < 0 ? "-" : value > 0 ? "+" : "";
        // For example, -5m with '$' gives '-$5.00'; zero gets no sign.
        return $"{prefix}{currencySymbol}{Math.Abs(value.Value):N2}";
    }

    public static string FormatDecimalPlaces(this decimal val)
    {
        return string.Format("{0:#0.######}", val);
    }
}
