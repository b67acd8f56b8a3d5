/*
 * Declares a synchronous lookup that returns group types as a list of strings.
 */
using System.Collections.Generic;

namespace Obberio.UI.Core.Services
{
    public interface IGroupTypeLookupService
    {
        List<string> GetGroupTypes();
    }
}
