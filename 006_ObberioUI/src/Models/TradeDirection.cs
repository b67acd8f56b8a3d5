/*
 * Buy or Sell, written to and read from JSON as those names rather than as 0 and 1.
 */
using System.Text.Json.Serialization;

namespace Obberio.UI.Models;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum TradeDirection
{
    Buy, Sell
}
