/*
 * Whether a group is private or public, exchanged in JSON as a string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Obberio.Domain.Enums
{
    /// <summary>
    /// Json.NET's StringEnumConverter uses the EnumMember values, so Public is written and read as
    /// "publicGroup" rather than 1.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum GroupType
    {
        #pragma warning disable SA1025 // Code must not contain multiple whitespace in a row
        [EnumMember(Value = "privateGroup")]Private = 0,
        [EnumMember(Value = "publicGroup")]Public = 1,
        #pragma warning restore SA1025 // Code must not contain multiple whitespace in a row        
    }
}
