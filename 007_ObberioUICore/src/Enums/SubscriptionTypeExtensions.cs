using System;
using Obberio.Domain.Enums;

namespace Obberio.UI.Core.Enums
{
    public static class SubscriptionTypeExtensions
    {
        /// <summary>
        /// Converts a string to a SubscriptionType enum
        /// </summary>
        public static SubscriptionType ToSubscriptionTypeEnum(this string subsType)
        {
            // Only "one off payment", in any casing, gives OneOff. Everything else is
            // Monthly. A null string throws.
            switch (subsType.ToLower())
            {
                case "one off payment":
                    return SubscriptionType.OneOff;

                default:
                    return SubscriptionType.Monthly;
            }
        }
    }
}
