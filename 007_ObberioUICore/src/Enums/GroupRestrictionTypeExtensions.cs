using Obberio.Domain.Enums;
using Obberio.UI.Core.Resx;
using System;

namespace Obberio.UI.Core.Enums
{
    /// <summary>
    /// Maps group-access labels to GroupRestrictionType and back, falling back to FullEngagement
    /// whenever nothing matches.
    /// </summary>
    public static class GroupRestrictionTypeExtensions
    {

        /// <summary>
        /// Converts a localized string to a GroupRestrictionType enum
        /// </summary>
        public static GroupRestrictionType ToGroupTypeEnum(this string grt)
        {
            // Case-insensitive match on the localized labels, then on fixed lowercase labels. Any other text, including empty,
            // gives FullEngagement. A null string throws.
            if (string.Equals(grt, Resources.GroupRestrictionType_ViewOnly, StringComparison.CurrentCultureIgnoreCase))
                return GroupRestrictionType.ViewOnly;
            if (string.Equals(grt, Resources.GroupRestrictionType_AdminEngagement, StringComparison.CurrentCultureIgnoreCase))
                return GroupRestrictionType.AdminEngagement;
            switch (grt.ToLower())
            {
                case "full engagement":
                    return GroupRestrictionType.FullEngagement;

                case "view only":
                    return GroupRestrictionType.ViewOnly;

                case "admin engagement":
                    return GroupRestrictionType.AdminEngagement;

                default:
                    return GroupRestrictionType.FullEngagement;
            }
        }

        /// <summary>
        /// Converts a GroupRestrictionType Enum to a localized string
        /// </summary>
        public static string ToGroupTypeString(this GroupRestrictionType grt)
        {
            switch (grt)
            {
                case GroupRestrictionType.FullEngagement:
                    return Resources.GroupRestrictionType_FullEngagement;

                case GroupRestrictionType.ViewOnly:
                    return Resources.GroupRestrictionType_ViewOnly;

                case GroupRestrictionType.AdminEngagement:
                    return Resources.GroupRestrictionType_AdminEngagement;

                // Values outside the three named members, such as cast integers, show the
                // FullEngagement label.
                default:
                    return Resources.GroupRestrictionType_FullEngagement;
            }
        }
    }
}
