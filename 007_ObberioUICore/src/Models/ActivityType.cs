/*
 * Lists group activity kinds, from a member leaving or being added through to icon updates.
 */
namespace Obberio.UI.Core.Models
{
    public enum ActivityType
    {
        LeftGroup,
        AddMember,
        BecomeAdmin,
        CreateGroup,
        UpdatedIcon,
        AdminRemovedMember,
    }
}
