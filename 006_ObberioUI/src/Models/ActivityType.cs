/*
 * Activity kinds that System.Text.Json writes and reads as their member names, not as numbers,
 * through JsonStringEnumConverter.
 */
using System.Text.Json.Serialization;

namespace Obberio.UI.Models;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum ActivityType
{
    LeftGroup,
    AddMember,
    BecomeAdmin,
    CreateGroup,
    UpdatedIcon,
    AdminRemovedMember
}
