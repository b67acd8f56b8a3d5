/*
 * Request body naming a group role, which is written by its enum name rather than its number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Obberio.Domain.Enums;

namespace Obberio.UI.Core.Commands
{
    public class GroupAccessAdd
	{
        [JsonConverter(typeof(StringEnumConverter))]
		public GroupRole Role { get; set; }
    }
}
