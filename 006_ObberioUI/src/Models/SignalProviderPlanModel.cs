/*
 * A plan's price: amount, currency and billing interval, with the interval read and written as its
 * enum name.
 */
using System.Text.Json.Serialization;

using Obberio.Domain.Enums;

namespace Obberio.UI.Models;

public class SignalProviderPlanModel
{
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public SubscriptionType? Interval { get; set; }
    public string CurrencyCode { get; set; }
    public decimal? Amount { get; set; }
}
