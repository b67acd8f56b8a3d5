/*
 * Counts how many times one badge type has been awarded.
 */
using Newtonsoft.Json;
using System;

namespace Obberio.UI.Core.Models
{
    public class BadgeModel
    {
        /// <summary>
        /// The JSON key is "Type", not "BadgeType", and the value is the enum name.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        [JsonProperty("Type")]
        public BadgeType BadgeType { get; set; }
        public int NumAwarded { get; set; }
    }

}
