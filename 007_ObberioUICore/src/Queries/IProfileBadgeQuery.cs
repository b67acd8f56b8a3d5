/*
 * Declares an observable sequence of BadgeModel for a user id.
 */
using System.Collections.Generic;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Queries
{
    public interface IProfileBadgeQuery
    {
        System.IObservable<IEnumerable<BadgeModel>> Get(string userId);
    }
}
