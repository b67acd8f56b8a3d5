/*
 * Supplies the two subscription type labels, monthly then one-off, read from localized resources
 * on each call.
 */
using System.Collections.Generic;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Services
{
    public class SubscriptionTypeLookupService : ISubscriptionTypeLookupService
    {
        public List<string> GetSubscriptionTypes()
        {
            return new List<string>
            {
                Resources.SubscriptionType_Monthly,
                Resources.SubscriptionType_OneOff,
            };
        }
    }
}
