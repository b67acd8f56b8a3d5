using System.Collections.Generic;
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Core.Lookups
{
    /// <summary>
    /// The members picked so far for a group being created (CreateGroupViewModel).
    /// </summary>
    public class GroupMembersModel
    {
        public List<DeUserCompact> ExistingMembers { get; } = new List<DeUserCompact>();
    }
}
