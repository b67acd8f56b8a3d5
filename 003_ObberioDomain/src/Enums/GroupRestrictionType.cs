/*
 * Restriction settings of a group, valued from Open (0) to AdminOnly (6). Open is 0, so an unset
 * value reads as Open.
 */
namespace Obberio.Domain.Enums
{
    public enum GroupRestrictionType
    {
        #pragma warning disable SA1025 // Code must not contain multiple whitespace in a row
        Open = 0,
        AdminCanRestrict = 1,
        Messages = 2,
        FullEngagement = 3,
        ViewOnly = 4,
        AdminEngagement = 5,
        AdminOnly = 6,
        #pragma warning restore SA1025 // Code must not contain multiple whitespace in a row        
    }
}
