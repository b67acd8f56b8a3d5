/*
 * Risk levels that serialize as their names, with three alternate names for the same values.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Obberio.Domain.DomainEntities
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum RiskProfile
    {
        Unsuitable,
        Low,
        Medium,
        High,
        /// <summary>
        /// These aliases share numbers with Low, Medium and High, so either name parses to the same
        /// value.
        /// </summary>
        Conservative = Low,
        Moderate = Medium,
        Aggressive = High
    }
}
