using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace Obberio.UI.ValueConverters;

/// <summary>True when the value is null (or an empty string).</summary>
public class IsNullConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is string text ? text.Length == 0 : value == null;
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>"+" for a profit, "-" for a loss, nothing for zero or no value.</summary>
public class PlusOrMinusConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var amount = value as decimal?;
        return amount > 0 ? "+" : amount < 0 ? "-" : string.Empty;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>The size of a profit or loss, unsigned, with two decimals.</summary>
public class ProfitOrLossDisplayConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is decimal amount ? Math.Abs(amount).ToString("N2", culture) : string.Empty;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>A profit or loss with its sign and two decimals, such as +12.50 or -3.00.</summary>
public class SignedCurrencyStringConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is decimal amount ? (amount > 0 ? "+" : string.Empty) + amount.ToString("N2", culture) : string.Empty;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>A UTC time shown as local date and time; no value shows nothing.</summary>
public class NullableDateTimeToLocalDateTimeStringConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value switch
    {
        DateTime time => time.ToLocalTime().ToString("g", culture),
        DateTimeOffset time => time.ToLocalTime().ToString("g", culture),
        _ => string.Empty,
    };

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}
