/*
 * Holds one deserialized badge entry: the badge type and how many times it was awarded.
 */
using System.Text.Json.Serialization;

namespace Obberio.UI.Models;

public class BadgeModel
{
    /// <summary>
    /// The JSON key is "Type", and its value is read as the enum member's name rather than a
    /// number.
    /// </summary>
    [JsonPropertyName("Type")]
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public BadgeType BadgeType { get; set; }
    public int NumAwarded { get; set; }
}
