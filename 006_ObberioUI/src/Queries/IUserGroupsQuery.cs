/*
 * Observes the list of group items for a user id.
 */
using Obberio.UI.Models;

namespace Obberio.UI.Queries;

public interface IUserGroupsQuery
{
    IObservable<IEnumerable<GroupItemModel>> Get(string userId);
}
