/*
 * Declares observable lists of FollowsQuery.User, one for a user's followers and a separate one
 * for those the user follows.
 */
using System.Collections.Generic;

namespace Obberio.UI.Core.Queries
{
    public interface IFollowsQuery
    {
        System.IObservable<List<FollowsQuery.User>> GetFollowers(string userId);

        System.IObservable<List<FollowsQuery.User>> GetFollowing(string userId);
    }
}
