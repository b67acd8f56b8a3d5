/*
 * Declares an observable GroupStatsModel for the group with the given id.
 */
using Obberio.UI.Core.Models;
using Obberio.UI.Models;

namespace Obberio.UI.Core.Queries
{
    public interface IGroupStatsQuery
    {
        System.IObservable<GroupStatsModel> GetByGroupId(string groupId);
    }
}
