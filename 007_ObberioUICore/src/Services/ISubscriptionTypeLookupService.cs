/*
 * Lookup contract that returns subscription type names as a list of strings.
 */
using System.Collections.Generic;

namespace Obberio.UI.Core.Services
{
    public interface ISubscriptionTypeLookupService
    {
        List<string> GetSubscriptionTypes();
    }
}
