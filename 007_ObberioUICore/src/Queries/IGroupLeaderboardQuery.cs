/*
 * Declares a group's leaderboard as an observable sequence of UserDiscoverItemModel entries.
 */
using System.Collections.Generic;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Queries
{
    public interface IGroupLeaderboardQuery
    {
        System.IObservable<IEnumerable<UserDiscoverItemModel>> GetByGroupId(string groupId);
    }
}
