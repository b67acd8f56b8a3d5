/*
 * Request body carrying the group role to grant, serialized as its enum name.
 */
using System.Text.Json.Serialization;

using Obberio.Domain.Enums;

namespace Obberio.UI.Commands;

public class GroupAccessAdd
{
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public GroupRole Role { get; set; }
}
