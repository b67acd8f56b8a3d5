/*
 * Two enums, RankedBy and RankedByDuration, each serialized by System.Text.Json as member names
 * through JsonStringEnumConverter.
 */
using System.Text.Json.Serialization;
namespace Obberio.UI.Models;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum RankedBy
{
    Percent,
    Ticks
}

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum RankedByDuration
{
    Day,
    Week,
    Month,
    Year,
    Inception,
    AllTime
}
