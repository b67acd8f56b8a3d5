/*
 * Declares the discover feed as an observable of all grouped sections, or of one section chosen by
 * DiscoverItemType.
 */
using System.Collections.Generic;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Queries
{
    public interface IDiscoverItemsFeedQuery
    {
        System.IObservable<IEnumerable<GroupedDiscoverItemModel>> Get();
        System.IObservable<GroupedDiscoverItemModel> Get(DiscoverItemType itemType);
    }
}
