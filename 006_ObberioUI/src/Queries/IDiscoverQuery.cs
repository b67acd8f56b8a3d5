/*
 * The parameterless Get observes grouped items, and the overload observes plain DiscoverItemModel
 * items for one DiscoverItemType.
 */
using System;
using System.Collections.Generic;
using Obberio.UI.Models;

namespace Obberio.UI.Queries;

public interface IDiscoverQuery
{
    IObservable<IEnumerable<GroupedDiscoverItemModel>> Get();
    IObservable<IEnumerable<DiscoverItemModel>> Get(DiscoverItemType itemType);
}
