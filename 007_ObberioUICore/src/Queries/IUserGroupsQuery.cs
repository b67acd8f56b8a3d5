/*
 * Declares an observable sequence of GroupItemModel for the groups of a user id.
 */
using System.Collections.Generic;
using Obberio.UI.Core.Models;
using Obberio.UI.Models;

namespace Obberio.UI.Core.Queries
{
    public interface IUserGroupsQuery
    {
        System.IObservable<IEnumerable<GroupItemModel>> Get(string userId);
    }
}
