/*
 * Builds a new list of the three group restriction type labels from the resource strings on every
 * call, so a caller that modifies its list affects no other caller.
 */
using System.Collections.Generic;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Services
{
    public class GroupTypeLookupService : IGroupTypeLookupService
    {
        public List<string> GetGroupTypes()
        {
            return new List<string>
            {
                Resources.GroupRestrictionType_FullEngagement,
                Resources.GroupRestrictionType_ViewOnly,
                Resources.GroupRestrictionType_AdminEngagement
            };
        }
    }
}
