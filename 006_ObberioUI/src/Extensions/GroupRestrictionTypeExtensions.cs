/*
 * Converts between group restriction values and text: fixed English phrases are parsed into enum
 * members, and enum members are turned into localized resource strings. Unknown input falls back
 * to full engagement in both directions.
 */
using Obberio.Domain.Enums;
using Obberio.UI.Resources.Localization;

namespace Obberio.UI.Extensions
{
    public static class GroupRestrictionTypeExtensions
    {
        public static GroupRestrictionType ToGroupTypeEnum(this string grt)
        {
            // Matching ignores case through ToLower, so "View Only" and "VIEW ONLY" both give
            // ViewOnly, and any other phrase gives FullEngagement. A null string throws before the
            // switch runs.
            return grt.ToLower() switch
            {
                "full engagement" => GroupRestrictionType.FullEngagement,
                "view only" => GroupRestrictionType.ViewOnly,
                "admin engagement" => GroupRestrictionType.AdminEngagement,
                _ => GroupRestrictionType.FullEngagement
            };
        }

        public static string ToGroupTypeString(this GroupRestrictionType grt)
        {
            // A value outside the three named members also gets the full-engagement label.
            return grt switch
            {
                GroupRestrictionType.FullEngagement => AppResources.GroupRestrictionType_FullEngagement,
                GroupRestrictionType.ViewOnly => AppResources.GroupRestrictionType_ViewOnly,
                GroupRestrictionType.AdminEngagement => AppResources.GroupRestrictionType_AdminEngagement,
                _ => AppResources.GroupRestrictionType_FullEngagement
            };
        }
    }
}
